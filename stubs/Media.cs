// Stand-in for the game engine's animation, sound and UI text (UnityEngine): nothing is drawn or
// heard; Play records the state last played and a one-shot sound plays for its clip's length.
using System;

namespace UnityEngine
{
	public class Animation : Behaviour
	{
		internal string played;
		public void Play(string animation) => played = animation;
	}

	public class Animator : Behaviour
	{
		internal string played;
		public void Play(string stateName) => played = stateName;
	}

	public class AudioClip : Object
	{
		public float length { get; internal set; }
	}

	public class AudioSource : Behaviour
	{
		double until;
		public float pitch { get; set; } = 1;
		public bool isPlaying => Host.now < until;

		/// <summary>An inactive object's source does not play.</summary>
		public void PlayOneShot(AudioClip clip)
		{
			if (clip != null && gameObject.activeSelf)
				until = Math.Max(until, Host.now + clip.length);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; }
	}
}

/// <summary>Only a using in loadadd.cs: the namespace has to exist.</summary>
namespace UnityEngine.Advertisements
{
	public static class Advertisement { }
}
