// Part of the example, which stands in for the Unity player: the objects of scene 3, "4_Outroscene".
using UnityEngine;

static class OutroScene
{
	public static void Build()
	{
		Make.Cam("MainCamera", 0, 0, 5).tag = "MainCamera";
		GameObject ui = Make.Obj("UI", null, 0, 0, -1000);
		GameObject outro = Make.Obj("Outro", ui);
		ClickSceneChange_Outro cOutro = outro.AddComponent<ClickSceneChange_Outro>();
		cOutro.Scene_1 = Panel("Scene_1", outro);
		cOutro.Scene_2 = Panel("Scene_2", outro);
		cOutro.Scene_3 = Panel("Scene_3", outro);

		GameObject black = Make.Fade<BlackScene_End>("BlackScene", ui, t => t.End);
		Skip cSkip = Make.Button<Skip>("SkipBtn", outro, 250, 450, b => b.SkipBtn);
		cSkip.EndGams = black;
		cOutro.SkipBtn = cSkip.gameObject;
	}

	/// <summary>
	/// A hidden story panel.
	/// </summary>
	public static GameObject Panel(string name, GameObject parent)
	{
		GameObject go = Make.Obj(name, parent, 0, 0, 0, false);
		Make.Sprite(go, name);
		return go;
	}
}
