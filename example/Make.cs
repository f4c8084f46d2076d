// Part of the example, which stands in for the Unity player: helpers that make a scene's objects, as the
// scene files did in the editor. Art and sound are blank placeholders.
using System;
using System.Collections.Generic;
using UnityEngine;

static class Make
{
	/// <summary>
	/// The buttons that `tap` can press, each with the handler bound to it (NGUI's click).
	/// </summary>
	public static readonly List<KeyValuePair<GameObject, Action>> cButtons = new List<KeyValuePair<GameObject, Action>>();

	public static GameObject Obj(string name, GameObject parent, float x = 0, float y = 0, float z = 0, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent == null ? null : parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		go.SetActive(active);
		return go;
	}

	public static UISprite Sprite(GameObject go, string spriteName)
	{
		UISprite cSprite = go.AddComponent<UISprite>();
		cSprite.spriteName = spriteName;
		return cSprite;
	}

	public static UILabel Label(string name, GameObject parent, float x, float y)
	{
		return Obj(name, parent, x, y).AddComponent<UILabel>();
	}

	public static T Button<T>(string name, GameObject parent, float x, float y, Func<T, Action> handler) where T : Component
	{
		GameObject go = Obj(name, parent, x, y);
		Sprite(go, name);
		go.AddComponent<BoxCollider>().size = new Vector3(100, 100, 1);
		T cScript = go.AddComponent<T>();
		cButtons.Add(new KeyValuePair<GameObject, Action>(go, handler(cScript)));
		return cScript;
	}

	public static TweenAlpha Tween(GameObject go, float from, float to, float duration, float delay, bool enabled, Action onFinished)
	{
		TweenAlpha cTween = go.AddComponent<TweenAlpha>();
		cTween.from = from;
		cTween.to = to;
		cTween.duration = duration;
		cTween.delay = delay;
		cTween.enabled = enabled;
		cTween.onFinished = onFinished;
		return cTween;
	}

	/// <summary>
	/// A black overlay that fades in once shown; its end calls what end picks on a script of type T on it.
	/// </summary>
	public static GameObject Fade<T>(string name, GameObject parent, Func<T, Action> end) where T : Component
	{
		GameObject go = Obj(name, parent, 0, 0, 0, false);
		Sprite(go, "Black").alpha = 0;
		Tween(go, 0, 1, 1, 0, true, end(go.AddComponent<T>()));
		return go;
	}

	/// <summary>
	/// Adds a clip of this length to go's Animation; endEvent names the method that the clip's end calls.
	/// </summary>
	public static Animation Anim(GameObject go, string clip, float length, string endEvent = null)
	{
		Animation cAni = go.GetComponent<Animation>() ?? go.AddComponent<Animation>();
		AnimationClip cClip = new AnimationClip();
		cClip.length = length;
		if (endEvent != null) cClip.AddEvent(new AnimationEvent { time = length, functionName = endEvent });
		cAni.AddClip(cClip, clip);
		return cAni;
	}

	public static Camera Cam(string name, float y, float depth, float size)
	{
		GameObject go = Obj(name, null, 0, y, -10);
		Camera cCam = go.AddComponent<Camera>();
		cCam.depth = depth;
		cCam.orthographicSize = size;
		return cCam;
	}

	/// <summary>
	/// HMng with the sound manager and its clips.
	/// </summary>
	public static void Managers()
	{
		GameObject go = Obj("HMng", null);
		go.AddComponent<HMng>();
		go.AddComponent<HSoundMng>().SoundClips = new[] { new AudioClip("Positive Force"), new AudioClip("Pushing Onwards"), new AudioClip("Tap") };
	}
}
