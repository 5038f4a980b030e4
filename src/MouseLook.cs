/*
 * Turns the object from mouse movement. It averages the last four mouse samples and accumulates
 * yaw and pitch angles, which are clamped and applied on top of the rotation captured in Start.
 * The axes setting picks yaw only, pitch only or both. Rotate and Clear adjust the stored angles,
 * and the change shows on the next unpaused Update.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Look")]
public class MouseLook : MonoBehaviour {
    public enum RotationAxes {
        MouseXAndY = 0,
        MouseX = 1,
        MouseY = 2
    }
    public RotationAxes axes = RotationAxes.MouseXAndY;
    public float sensitivityX = 15F;
    public float sensitivityY = 15F;
 
    public float minimumX = -360F;
    public float maximumX = 360F;
 
    public float minimumY = -60F;
    public float maximumY = 60F;
    public float degreesPerSecond = 60f;
	
    private float targetRotationX = 0.0f;
	private float targetRotationY = 0.0f;
	private float rotationX = 0.0f;
	private float rotationY = 0.0f;
	
	private bool paused = false;
	
	public bool acceptKeyboardInput = false;
    public float keyboardSensitivity = 3f;
	public bool invertY = false;
    private Quaternion originalRotation;
	
	/// <summary>
	/// The weight is 1/samplesRequired so that the weighted sum is a plain average; the two values
	/// must change together.
	/// </summary>
	int samplesRequired = 4;
	float sampleWeight = 0.25f;
	System.Collections.Generic.List<Vector3> mouseSamples = new System.Collections.Generic.List<Vector3>();
	public void Clear()
	{
		rotationX = 0f;
		rotationY = 0f;
	}
    void Update ()
    {
		if(!paused) {
			// smooth out mouse input (jittery)
			Vector3 mouse = SmoothedInput();
			
        	if (axes == RotationAxes.MouseXAndY)
        	{
           		rotationX += mouse.x * sensitivityX;
            	if(invertY) {
				 	rotationY -= mouse.y * sensitivityY;
			 	} else {
			 		rotationY += mouse.y * sensitivityY;
			 	}
 
           		rotationX = ClampAngle (rotationX, minimumX, maximumX);
            	rotationY = ClampAngle (rotationY, minimumY, maximumY);
            
           		Quaternion xQuaternion = Quaternion.AngleAxis (rotationX, Vector3.up);
            	Quaternion yQuaternion = Quaternion.AngleAxis (rotationY, Vector3.left);
            
           		// Pitch is applied about the left axis after yaw, and both are relative to the
           		// starting rotation.
           		transform.localRotation = originalRotation * xQuaternion * yQuaternion;
			} 
        	else if (axes == RotationAxes.MouseX)
        	{
            	rotationX += mouse.x * sensitivityX;
				if(acceptKeyboardInput) {
					// Keyboard turning is read only in yaw-only mode, through the input axis named
					// Turn.
					rotationX += Input.GetAxis("Turn") * keyboardSensitivity;
				}
            	rotationX = ClampAngle (rotationX, minimumX, maximumX);
 
            	Quaternion xQuaternion = Quaternion.AngleAxis (rotationX, Vector3.up);
            	transform.localRotation = originalRotation * xQuaternion;
			}
        	else
        	{
            	rotationY += (invertY ? -mouse.y : mouse.y) * sensitivityY;
            	rotationY = ClampAngle (rotationY, minimumY, maximumY);
 
            	Quaternion yQuaternion = Quaternion.AngleAxis (rotationY, Vector3.left);
            	transform.localRotation = originalRotation * yQuaternion;
			}
		}
    }
	
	/// <summary>
	/// Adds to the stored angles and clamps them but does not touch the transform; the new angles
	/// show on the next unpaused Update.
	/// </summary>
	public void Rotate( Vector3 degrees ) {
		if (axes == RotationAxes.MouseX || axes == RotationAxes.MouseXAndY) {
			rotationX += degrees.x;
			rotationX = ClampAngle (rotationX, minimumX, maximumX);
		}
        if (axes == RotationAxes.MouseY || axes == RotationAxes.MouseXAndY) {
            rotationY += degrees.y;
            rotationY = ClampAngle (rotationY, minimumY, maximumY);
		}
	}
	
	
	Vector3 SmoothedInput()
	{
		Vector3 input = new Vector3( 
			Input.GetAxis("Mouse X")*MuseWinSettings.mouseScaling.x,
			Input.GetAxis("Mouse Y")*MuseWinSettings.mouseScaling.y,
			0f);
		// Samples are collected only while unpaused, because Update skips this call when paused.
		mouseSamples.Add(input);
		
		// The first three frames return raw input. After that the list holds exactly four samples
		// when averaged and three once the oldest is removed.
		if(mouseSamples.Count<samplesRequired)
		{
			return input;
		}
		
		Vector3 smooth = Vector3.zero;
		foreach(Vector3 sample in mouseSamples)
		{
			// Example: horizontal samples 1, 1, 1 and 5 give 0.25 times 8, a smoothed value of 2.
			smooth += sample*sampleWeight;
		}
		mouseSamples.RemoveAt(0);
		
		return smooth;
	}
	
	void DidPause( bool p ) {
		paused = p;
	}
 
    void Start ()
    {
		// Reads the same InvertY preference that the options window saves.
		invertY = PlayerPrefs.GetInt( "InvertY", 0) > 0;
        // Make the rigid body not change rotation
       	if (rigidbody)
			rigidbody.freezeRotation = true;
		// Captured once; every later rotation is built from this base plus the accumulated angles.
		originalRotation = transform.localRotation;
    }
 
	public static float ClampAngle (float angle, float min, float max)
	{
		// Wraps by 360 at most once, then clamps. Example: 370 with limits -360 and 360 becomes
		// 10; 70 with pitch limits -60 and 60 becomes 60.
		if (angle < -360F)
			angle += 360F;
		if (angle > 360F)
			angle -= 360F;
		return Mathf.Clamp (angle, min, max);
	}
}
