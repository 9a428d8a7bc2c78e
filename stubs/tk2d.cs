// Stand-in for the parts of the 2D Toolkit (tk2d) that src/ calls; the toolkit is not in the
// repository. Its art is missing too, so every named clip is a blank placeholder that lasts 1 s.
using System;
using UnityEngine;

/// <summary>A tap on its object sends the message to the target.</summary>
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;

	void OnMouseUp()
	{
		targetObject.SendMessage(messageName);
	}
}

public class tk2dSpriteAnimationClip
{
	public string name;
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	const float ClipLength = 1;

	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	tk2dSpriteAnimationClip clip;
	bool loops, paused;
	float played;

	public void Play(string name)
	{
		Begin(name, false);
	}

	/// <summary>The object's default clip, which loops.</summary>
	public void Play()
	{
		Begin(gameObject.name, true);
	}

	void Begin(string clipName, bool loop)
	{
		clip = new tk2dSpriteAnimationClip { name = clipName };
		loops = loop;
		paused = false;
		played = 0;
	}

	public void Pause() { paused = true; }

	public void Resume() { paused = false; }

	/// <summary>True from Play until the clip ends, paused or not.</summary>
	public bool IsPlaying(string name)
	{
		return clip != null && clip.name == name;
	}

	void Update()
	{
		if (clip == null || paused || loops) return;
		played += Time.deltaTime;
		if (played < ClipLength - 0.0001f) return;
		tk2dSpriteAnimationClip ended = clip;
		clip = null;
		if (AnimationCompleted != null) AnimationCompleted(this, ended);
	}
}
