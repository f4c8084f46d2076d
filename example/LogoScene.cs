// Part of the example, which stands in for the Unity player: the objects of scene 0, "1_Logoscene".
using UnityEngine;

static class LogoScene
{
	public static void Build()
	{
		Make.Cam("MainCamera", 0, 0, 5).tag = "MainCamera";
		Make.Managers();
		GameObject ui = Make.Obj("UI", null, 0, 0, -1000);
		GameObject logo = Make.Obj("Logo", ui);
		Make.Sprite(logo, "Logo");
		logo.AddComponent<LogoAniEndScript>().LogoAni = Make.Anim(logo, "LogoAni", 2f);
	}
}
