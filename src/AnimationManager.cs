/*
 * Drives a legacy Animation component from a table of AnimationParameters entries. Awake registers
 * each entry's clip under the entry's name with its wrap mode and layer, copies the configured
 * events onto the clip, and records the idle entry. Each frame, while input response is on, Update
 * tests each entry's axes or buttons and cross-fades to a triggered entry, or falls back to idle
 * when nothing fired. Other scripts play entries by name through CrossFadeAnimation and read
 * LastPlayed. lastTriggered is shared by both paths, so a by-name call for the entry already
 * chosen does nothing.
 */
using UnityEngine;

public class AnimationManager : MonoBehaviour {

	public Animation managed;
	/// <summary>
	/// When two entries share a name, CrossFadeAnimation uses the later one, because its loop has
	/// no break.
	/// </summary>
	public AnimationParameters[] animations;

	
	bool _respondToInput = true;

	public bool respondToInput {
		get { return _respondToInput; }
		set { _respondToInput = value; }
	}


	/// <summary>
	/// Inspector value, copied into _respondToInput once in Awake; runtime changes go through
	/// respondToInput, as SetAvatar does.
	/// </summary>
	public bool RespondToInput;

	/// <summary>
	/// Entry most recently chosen, compared by reference to skip repeats and to weigh trigger
	/// priority in Update.
	/// </summary>
	AnimationParameters lastTriggered;
	AnimationParameters idle;
	bool allowIdle = true;

	Vector3 lastRotation;
	Vector3 lastPosition;

	public string LastPlayed {
		// Empty string until any entry has been chosen.
		get { return (lastTriggered == null) ? "" : lastTriggered.name; }
	}

	// Use this for initialization
	void Awake ()  {
	
		_respondToInput = RespondToInput;
		// With nothing assigned, takes the first Animation on this object or its children.
		if(!managed) {
			managed = this.GetComponentInChildren(typeof(Animation)) as Animation;
		}

		// Idle is the last entry flagged isIdle. Events are added only to an entry with a clip.
		foreach(AnimationParameters a in animations) {
			if(a.isIdle) idle = a;
			if(a.events != null && a.animation) {
				if(a.events.Length > 0) {
					a.realEvents = new AnimationEvent[a.events.Length];
					for(int i=0; i<a.events.Length; i++) {
						a.realEvents[i] = new AnimationEvent();
						a.realEvents[i].functionName = a.events[i].functionName;
						// DontRequireReceiver lets an event fire without error when no component
						// has the named method.
						a.realEvents[i].messageOptions  = SendMessageOptions.DontRequireReceiver;
						a.realEvents[i].time = a.events[i].time;
						a.animation.AddEvent(a.realEvents[i]);
					}
				}
			}
			if(a.animation) {
				// Registering the clip under the entry's name is what makes managed[a.name] and
				// every by-name call find its state.
				managed.AddClip(a.animation, a.name);
				AnimationState state = managed[a.name];
				state.wrapMode = a.wrapMode;
				state.layer = a.layer;
			}
		}
	}
	
	public void StopAll() {
		if(!managed) {
			managed = this.GetComponentInChildren(typeof(Animation)) as Animation;
		}
		managed.Stop();
	}

	void Start() {
		managed.Play("idle");
	}

	public void AllowIdle(bool b) {
		allowIdle = b;
	}

	public void CrossFadeAnimation(string animationName) {
		AnimationParameters p = null;
		foreach(AnimationParameters a in animations) {
			if(a.name == animationName) p = a;
		}

		// lastTriggered changes even when the clip is missing or already playing, so LastPlayed
		// still reports the request.
		if( (p != null) && (p != lastTriggered) ) {
			lastTriggered = p;
			if( (managed[p.name] != null) && (!managed.IsPlaying(p.name)) ) {
				managed.CrossFade(p.name, p.blendInTime);
			} 
		} 
	}

	/// <summary>
	/// Same as the one-argument overload, but blendTime replaces the entry's blendInTime.
	/// </summary>
	public void CrossFadeAnimation(string animationName, float blendTime) {
		AnimationParameters p = null;
		foreach(AnimationParameters a in animations) {
			if(a.name == animationName) p = a;
		}
		
		if( (p != null) && (p != lastTriggered) ) {
			lastTriggered = p;
			if( (managed[p.name] != null) && (!managed.IsPlaying(p.name)) ) {
				managed.CrossFade(p.name, blendTime);
			} 
		} 
	}

	public void FadeOut(string animationName) {
		if( (managed[animationName] != null) && managed.IsPlaying(animationName)) {
			// Blending to weight 0 fades the state out over Blend's default fade length instead of
			// stopping it at once.
			managed.Blend(animationName, 0);
		} 
	}
	
	public void Stop(string animationName) {
		// Names that were never added give a null state and are ignored.
		if( (managed[animationName] != null) ) {
			managed.Stop(animationName);
		} 
	}

	// Update is called once per frame
	void Update ()  {
		if(respondToInput && managed) {	
			string playedThisFrame = null;
			foreach(AnimationParameters a in animations) {
				// Entries with no axes never start from input; they play only by name.
				if(a.trigger.HasAxis) {	
					bool shouldPlay = false;
					// One axis meeting the condition is enough; e.g. a Horizontal value of -0.4
					// fires OnAxis and OnAxisNegative entries, not OnAxisPositive.
					foreach(string axis in a.trigger.axes) {
						if( a.trigger.triggerType.Equals( AnimationTrigger.OnAxis )) {
							shouldPlay |= (Input.GetAxis(axis))!= 0;
						} else if (a.trigger.triggerType.Equals( AnimationTrigger.OnAxisNegative )) {
							shouldPlay |= (Input.GetAxis(axis))<0;
						} else if (a.trigger.triggerType.Equals( AnimationTrigger.OnAxisPositive )) {
							shouldPlay |= (Input.GetAxis(axis))>0;
						} else if (a.trigger.triggerType.Equals( AnimationTrigger.OnAxisDown )) {
							shouldPlay |= Input.GetButtonDown(axis);
						}
					}
					if(shouldPlay && a.trigger != null) {
						// Switches only when nothing was chosen yet, or when this entry isn't
						// already playing and its priority is at least the last one's. A
						// priority-1 entry can't replace a priority-2 entry.
						if( 	( 	(lastTriggered == null) 
						         || ( !managed.IsPlaying(a.name)
						             && ( a.trigger.priority >= lastTriggered.trigger.priority) 
						             ) 
						         ) 
						   ) {
							lastTriggered = a;
							managed.CrossFade(a.name,a.blendInTime);

						}
						// Recorded even when the switch was refused, so held input still keeps
						// idle from taking over.
						playedThisFrame = a.name;
					}
				}
			}
			// Resetting lastTriggered to idle means the next input is weighed against idle's
			// priority.
			if(playedThisFrame == null && idle != null && allowIdle) {
					lastTriggered = idle;
					managed.CrossFade(idle.name,idle.blendInTime);
			}
		}
	}

}
