/*
 * Keeps an object's local position and rotation in step across a network game through two fields
 * of its MuseRemoteObject view. The copy that controls the object writes its transform every
 * frame, or every physics step when usePhysics is set. Other copies receive values in
 * OnRemoteUpdate, feed them to interpolators, and apply the smoothed result. Outside network games
 * the component disables itself in Awake.
 */
using UnityEngine;

using MuseBase.Multiplayer.Unity;
using MuseBase.Util;
using MuseBase.Multiplayer;

[RequireComponent (typeof (MuseRemoteObject))]
public class RemoteTransform : MonoBehaviour
{
    private const int PositionField = 11;
    private const int RotationField = 12;

    public bool updatePosition = true;
    public bool updateRotation = true;
    public float correctionSpeed = 4f;
    public bool usePhysics;
	
	private InterpolatedQuaternion rot;
	private InterpolatedVector pos;
	
	private Vector3 position = Vector3.zero;
	
	private MuseRemoteObject remoteObject;
	private Transform myTransform;
			
	private void Awake() {    
        if( MuseMultiplayerGame.IsNetworkGame )
        {
        	remoteObject = GetComponent(typeof(MuseRemoteObject)) as MuseRemoteObject;
        	remoteObject.onRemoteUpdate += OnRemoteUpdate;
        
			myTransform = transform;
			// Both interpolators start from the current transform. correctionSpeed is passed by
			// value here, so later changes to the field are not passed on.
			rot = new InterpolatedQuaternion( myTransform.localRotation, correctionSpeed );
			pos = new InterpolatedVector( myTransform.localPosition, correctionSpeed );
        }
        else
        {
        	this.enabled = false;
        }        
    }
	
	
	private void OnRemoteUpdate() {
		if( updateRotation )
		{
           	// Rotation travels as Euler angles, matching the localEulerAngles written by the
           	// controlling copy.
           	Vector3 eulerRot = remoteObject.MyView.GetVector3( RotationField );
           	Quaternion newRot = Quaternion.Euler( eulerRot );
           	
        	rot.AddDataPoint( newRot );
        }
        
        if( updatePosition )
        {        	
            position = remoteObject.MyView.GetVector3( PositionField );        	
        	pos.AddDataPoint( position );
        }
	}
	
	private void Start() {
		rot.AddDataPoint( myTransform.localRotation );
		pos.AddDataPoint( myTransform.localPosition );
	}
	
    
    // Update is called once per frame
    private void Update() {
		if( !usePhysics && remoteObject )
		{
			UpdateTransform();
		}
	}

    private void FixedUpdate() {
		if( usePhysics && remoteObject )
		{
			UpdateTransform();
		}
	}
	
	private void UpdateTransform() {
    	// An object with no controller is taken over here before IsLocal is checked, so this copy
    	// can become the writer.
    	if( remoteObject.IsUncontrolled )
			remoteObject.TakeControl();
		
		if( remoteObject.IsLocal )
		{
       		if( updatePosition ) {
       			remoteObject.MyView.SetVector3( PositionField, myTransform.localPosition );
       		}
       		if( updateRotation ) {
	    		remoteObject.MyView.SetVector3( RotationField, myTransform.localEulerAngles );
			}
       	}
       	else
       	{
    	   	if( updatePosition ) {
    	   		pos.Update();
        		myTransform.localPosition = pos.Value;
        	}

    	   	if( updateRotation ) {
        		rot.Update();
    	   		myTransform.localRotation = rot.Value;
            }
        }		
    }
}
