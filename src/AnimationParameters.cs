/*
 * Serializable settings for AnimationManager: each entry gives a clip, layer, wrap mode, blend
 * time, idle flag, an input trigger and clip events.
 */
using UnityEngine;
using System;
[Serializable]
public class AnimationParameters
{
	
	public AnimationClip animation;
	public string name;
	public int layer = 1;
	public WrapMode wrapMode;
	public float blendInTime = 0.5f;
	public bool isIdle;
	public AnimationAxis trigger= new AnimationAxis();
	public AnimationEvt[] events;
	public AnimationEvent[] realEvents;
	
}

[Serializable]
public class AnimationAxis {
	
	public AnimationTrigger triggerType;
	public string[] axes = new string[0];
	public int priority = 1;
	public bool HasAxis
	{
		// Empty axes means the entry has no input trigger.
		get { return axes.Length > 0; }
	}
}


[Serializable]
public class AnimationEvt
{
	public string functionName;
	public float time;
}
