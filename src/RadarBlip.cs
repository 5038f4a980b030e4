/*
 * Marks an object for the HUD radar: while enabled it is registered with the SpriteHUD singleton,
 * if one exists, and it exposes its position, Euler rotation and a texture picked by isActive.
 */
using UnityEngine;

public class RadarBlip : MonoBehaviour
{

    Transform me;

    public Texture2D activeTexture;
    public Texture2D inactiveTexture;

    public bool isActive;

    public Texture2D Blip
    {
        get
        {
            return isActive ? activeTexture : inactiveTexture;
        }
    }

    public Vector3 Position
    {
        get
        {
            return me.position;
        }
    }

    public Vector3 Rotation
    {
        get
        {
            return me.eulerAngles;
        }
    }

    // Use this for initialization
    void Awake()
    {
        me = transform;
    }

    /// <summary>
    /// A blip enabled while no SpriteHUD instance exists is not registered by this call.
    /// </summary>
    void OnEnable()
    {
        if (SpriteHUD.Instance != null)
        {
            SpriteHUD.Instance.RegisterBlip(this);
        }
    }

    void OnDisable()
    {
        if (SpriteHUD.Instance != null)
        {
            SpriteHUD.Instance.UnregisterBlip(this);
        }
    }
}
