/*
 * Rocks the object around its starting local rotation along a sine wave, swinging up to the sway
 * Euler angles in each direction.
 */
using UnityEngine;

public class Sway : MonoBehaviour {
    private Transform me;
    
    private Quaternion originalRotation;
    
    public Vector3 sway = Vector3.zero;
    public float speed = 1f;
    public float verticalDelta = 1.5f;
    
    // Use this for initialization
    void Awake () {
        me = transform;
        originalRotation = me.localRotation;
    }
    
    void Update () {
        // The sine term runs from -1 to 1, so with speed 1 one full swing takes 2π seconds.
        me.localRotation = originalRotation * Quaternion.Euler(sway * Mathf.Sin(Time.time * speed));
    }
}
