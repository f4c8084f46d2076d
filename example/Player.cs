// Part of the example, which stands in for the Unity player: the build list, the player's commands, and the
// printed screen (the renderer's stand-in).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;
using MHomiLibrary;

public static class Player
{
	/// <summary>
	/// Seconds a frame.
	/// </summary>
	public const float fStep = 0.02f;

	/// <summary>
	/// The array's order is the build order, so index 0 is the logo scene that Host.Start loads
	/// first.
	/// </summary>
	static readonly Tuple<string, Action>[] cScenes =
	{
		Tuple.Create<string, Action>("1_Logoscene", LogoScene.Build),
		Tuple.Create<string, Action>("2_Menuscene", MenuScene.Build),
		Tuple.Create<string, Action>("3_Gamescene", GameScene.Build),
		Tuple.Create<string, Action>("4_Outroscene", OutroScene.Build),
	};

	public static void Start()
	{
		// Make.Button adds a button each time a scene is built, and this is the only place the
		// list is cleared.
		Make.cButtons.Clear();
		Host.Start(cScenes);
	}

	/// <summary>
	/// One command: tap NAME, click, swipe left|right|up|down, key NAME, wait SECONDS, show.
	/// </summary>
	public static void Run(string line, TextWriter o)
	{
		// The line splits at its first space only, so "tap Stage2Btn" gives the command and the
		// rest; a blank line gives no words and does nothing.
		string[] cWords = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		string sArg = cWords.Length > 1 ? cWords[1].Trim() : "";
		float fSeconds;
		KeyCode eKey;
		if (cWords.Length == 0) return;
		else if (cWords[0] == "tap") Tap(sArg, o);
		else if (cWords[0] == "click") Drag(Vector3.zero);
		else if (cWords[0] == "swipe" && Directions.ContainsKey(sArg)) Drag(Directions[sArg]);
		else if (cWords[0] == "key" && Enum.TryParse(sArg, out eKey))
		{
			Host.Key(eKey);
			Frame();
		}
		else if (cWords[0] == "wait" && float.TryParse(sArg, NumberStyles.Float, CultureInfo.InvariantCulture, out fSeconds))
		{
			// The wait becomes a whole number of 0.02 s frames: "wait 1" runs 50 frames, and "wait
			// 0.005" rounds to none.
			for (int i = (int)Math.Round(fSeconds / fStep); i > 0; i--) Frame();
		}
		else if (cWords[0] == "show") Show(o);
		else o.WriteLine("? tap NAME | click | swipe left|right|up|down | key Escape|S|Space | wait SECONDS | show");
	}

	static readonly Dictionary<string, Vector3> Directions = new Dictionary<string, Vector3>
	{
		{ "left", Vector3.left }, { "right", Vector3.right }, { "up", Vector3.up }, { "down", Vector3.down },
	};

	static Vector3 Centre { get { return new Vector3(Screen.width / 2, Screen.height / 2, 0); } }

	static void Frame(Action uiEvents = null)
	{
		// Once Host.bQuitting is set, no more frames run.
		if (!Host.bQuitting) Host.Frame(fStep, uiEvents);
	}

	/// <summary>
	/// Press at the centre, move 60 pixels a frame three times along direction, release.
	/// </summary>
	static void Drag(Vector3 direction)
	{
		// The pointer is held at 0, 60, 120 and 180 pixels from the centre on four frames, then
		// released at 180; "click" passes a zero direction, so every step stays at the centre.
		for (int i = 0; i <= 3; i++)
		{
			Host.Mouse(true, Centre + direction * (60f * i));
			Frame();
		}
		Host.Mouse(false, Centre + direction * 180f);
		Frame();
	}

	/// <summary>
	/// Press and release on the button; on release its handler runs, if the press found it shown, on
	/// screen and with its collider on.
	/// </summary>
	static void Tap(string name, TextWriter o)
	{
		// FindLast takes the most recently added button with the name, because entries from
		// earlier scenes stay in the list.
		KeyValuePair<GameObject, Action> cButton = Make.cButtons.FindLast(k => k.Key != null && k.Key.name == name);
		if (cButton.Key == null)
		{
			o.WriteLine("no button " + name + " here");
			return;
		}
		Vector3 p = Centre;
		// The loop stops before the root, so the root's own position is not added; for Stage2Btn
		// this gives the centre plus (0, 150) from StageBtns.
		for (Transform t = cButton.Key.transform; t.parent != null; t = t.parent) p = p + t.localPosition;
		// The check is made before the press, so a button that the press itself shows or hides is
		// judged by its state before it.
		bool bTappable = cButton.Key.activeInHierarchy && cButton.Key.GetComponent<BoxCollider>().enabled
			&& p.x >= 0 && p.x <= Screen.width && p.y >= 0 && p.y <= Screen.height;
		// A refused tap still presses and releases, so two frames pass either way.
		if (!bTappable) o.WriteLine(name + " cannot be tapped now");
		Host.Mouse(true, p);
		Frame();
		Host.Mouse(false, p);
		// The handler runs within the release frame as a UI event, and only if the check passed.
		Frame(() =>
		{
			if (bTappable && cButton.Key != null) cButton.Value();
		});
	}

	/// <summary>
	/// The screen: scene, state, music, then each shown object with its position and what it displays.
	/// </summary>
	public static void Show(TextWriter o)
	{
		// Either manager may be missing from the loaded scene, so each is null-checked; the state
		// is printed only where an HStageMng exists.
		HStageMng cStageMng = UnityEngine.Object.FindObjectOfType<HStageMng>();
		MGameSoundMng cSound = UnityEngine.Object.FindObjectOfType<MGameSoundMng>();
		o.WriteLine("scene " + Host.sScene + "  time " + F(Time.time) + "  timeScale " + F(Time.timeScale)
			+ (cStageMng == null ? "" : "  state " + (cStageMng.cCurScene == null ? "-" : cStageMng.cCurScene.GetType().Name)));
		if (cSound != null)
		{
			o.WriteLine("music " + Playing(cSound.BgmSource) + "  sound " + Playing(cSound.EffectSource));
		}
		// Only the "World" root's subtree passes bWorld, so forward and up are printed only for
		// world objects.
		foreach (GameObject go in Host.Roots) Print(go, "", go.name == "World", o);
	}

	static string Playing(AudioSource cSource) { return cSource.isPlaying ? cSource.clip.name : "-"; }

	static void Print(GameObject go, string sIndent, bool bWorld, TextWriter o)
	{
		// An inactive object is skipped with all its children.
		if (!go.activeSelf) return;
		StringBuilder s = new StringBuilder(sIndent + go.name + " " + V(go.transform.localPosition));
		UIWidget cWidget = go.GetComponent<UIWidget>();
		if (cWidget is UISprite) s.Append(" sprite " + ((UISprite)cWidget).spriteName);
		if (cWidget is UILabel) s.Append(" text \"" + ((UILabel)cWidget).text + "\"");
		if (cWidget is UITexture) s.Append(" uv " + R(((UITexture)cWidget).uvRect));
		if (cWidget != null) s.Append(" alpha " + F(cWidget.alpha));
		Camera cCam = go.GetComponent<Camera>();
		if (cCam != null) s.Append(" camera depth " + F(cCam.depth) + " rect " + R(cCam.rect) + (cCam.enabled ? "" : " off"));
		MeshRenderer cMesh = go.GetComponent<MeshRenderer>();
		if (cMesh != null)
		{
			Vector2 v = cMesh.material.GetTextureOffset("_MainTex");
			s.Append(" offset (" + F(v.x) + ", " + F(v.y) + ")");
		}
		Animation cAni = go.GetComponent<Animation>();
		if (cAni != null && cAni.isPlaying) s.Append(" animating");
		BoxCollider cBox = go.GetComponent<BoxCollider>();
		// Forward and up are printed only for world objects that have both a collider and a
		// script.
		if (cBox != null && bWorld && go.GetComponent<MonoBehaviour>() != null) s.Append(" forward " + V(go.transform.forward) + " up " + V(go.transform.up));
		if (cBox != null && !cBox.enabled) s.Append(" untappable");
		o.WriteLine(s);
		for (int i = 0; i < go.transform.childCount; i++) Print(go.transform.GetChild(i).gameObject, sIndent + "  ", bWorld, o);
	}

	static string F(float f)
	{
		string s = f.ToString("0.###", CultureInfo.InvariantCulture);
		// A small negative value such as -0.0001 formats as "-0" and is printed as "0".
		return s == "-0" ? "0" : s;
	}

	static string V(Vector3 v) { return "(" + F(v.x) + ", " + F(v.y) + ", " + F(v.z) + ")"; }

	static string R(Rect r) { return "(" + F(r.x) + ", " + F(r.y) + ", " + F(r.width) + ", " + F(r.height) + ")"; }
}
