// Stand-in for the Unity engine's built-in components (Camera, Animation, colliders, renderer, audio): not
// Unity's code, only the members that the game's scripts call, written from those calls. Nothing is drawn
// or heard: clips and materials are blank placeholders, and the host prints what is on screen.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float depth;
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 5f;

		/// <summary>
		/// The enabled camera tagged "MainCamera".
		/// </summary>
		public static Camera main
		{
			get
			{
				return Host.ActiveComponents<Camera>().Find(c => c.enabled && c.tag == "MainCamera");
			}
		}

		/// <summary>
		/// Orthographic, looking along +z from the camera's position; pixels from the bottom left.
		/// </summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 d = position - transform.position;
			float fHalfHeight = orthographicSize, fHalfWidth = orthographicSize * Screen.width / Screen.height;
			return new Vector3((d.x / fHalfWidth * 0.5f + 0.5f) * Screen.width * rect.width,
				(d.y / fHalfHeight * 0.5f + 0.5f) * Screen.height * rect.height, d.z);
		}
	}

	public class AnimationEvent
	{
		public float time;
		public string functionName;
	}

	public class AnimationClip : Object
	{
		/// <summary>
		/// Seconds; set by the host in place of the clip's keys.
		/// </summary>
		public float length;
		internal readonly List<AnimationEvent> cEvents = new List<AnimationEvent>();

		public void AddEvent(AnimationEvent evt) { cEvents.Add(evt); }
	}

	/// <summary>
	/// Plays one clip at a time over its length in scaled time; its events call a method by name on the object.
	/// </summary>
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		List<AnimationClip> cClips = new List<AnimationClip>();
		[NonSerialized] AnimationClip cPlaying;
		[NonSerialized] float fTime;

		public bool isPlaying { get { return !(cPlaying is null); } }

		public bool IsPlaying(string name) { return isPlaying && cPlaying.name == name; }

		public void AddClip(AnimationClip clip, string newName)
		{
			clip.name = newName;
			cClips.Add(clip);
			if (this.clip is null) this.clip = clip;
		}

		public bool Play() { return Play(clip.name); }

		/// <summary>
		/// A clip that is playing is not rewound; any other one stops.
		/// </summary>
		public bool Play(string animation)
		{
			AnimationClip c = cClips.Find(k => k.name == animation);
			if (c is null) return false;
			if (!ReferenceEquals(c, cPlaying))
			{
				cPlaying = c;
				fTime = -1e-6f;
			}
			return true;
		}

		internal void Advance(float dt)
		{
			if (cPlaying is null) return;
			AnimationClip c = cPlaying;
			float fFrom = fTime;
			fTime += dt;
			if (fTime >= c.length) cPlaying = null;
			foreach (AnimationEvent e in c.cEvents)
			{
				if (e.time > fFrom && e.time <= fTime) Host.SendMessage(gameObject, e.functionName);
			}
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	/// <summary>
	/// Trigger contact uses the box's world bounds, unturned.
	/// </summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> cOffsets = new Dictionary<string, Vector2>();

		public void SetTextureOffset(string name, Vector2 value) { cOffsets[name] = value; }

		public Vector2 GetTextureOffset(string name)
		{
			Vector2 v;
			return cOffsets.TryGetValue(name, out v) ? v : Vector2.zero;
		}
	}

	public class MeshRenderer : Component
	{
		public Material material = new Material();
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;

		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = !(clip is null); }
		public void Stop() { isPlaying = false; }
	}
}
