// Part of the example, which stands in for the Unity player: the objects of scene 1, "2_Menuscene", with
// the prologue that Play opens.
using UnityEngine;

static class MenuScene
{
	public static void Build()
	{
		Make.Cam("MainCamera", 0, 0, 5).tag = "MainCamera";
		// The scrolling background sits under a World root, so Player.Show prints its texture
		// offset along with the rest of the world.
		GameObject background = Make.Obj("Background", Make.Obj("World", null));
		background.AddComponent<BackGroundScrol>().backGround = background.AddComponent<MeshRenderer>();

		GameObject ui = Make.Obj("UI", null, 0, 0, -1000);
		GameObject texture = Make.Obj("BackGroundTexture", ui);
		BackGroundScrollUITexture cScroll = texture.AddComponent<BackGroundScrollUITexture>();
		cScroll.backGround = texture.AddComponent<UITexture>();
		cScroll.scrollSpeed = 0.1f;

		PlayBtn cPlay = Make.Button<PlayBtn>("PlayBtn", ui, 0, -150, b => b.Play);
		SettingBtn cSetting = Make.Button<SettingBtn>("SettingBtn", ui, 0, -300, b => b.Setting);
		// The popup starts 1000 to the right of centre; SettingBtn and CloseBtn both get its
		// transform.
		GameObject popUp = Make.Obj("PopUp", ui, 1000, -200);
		cSetting.PopUpTr = popUp.transform;
		Make.Button<PopUpClose>("CloseBtn", popUp, 150, 100, b => b.Close).PopUpTr = popUp.transform;
		// SoundOff and SoundOn share one spot, with SoundOn hidden at first; both get the SoundOn
		// object and SoundOff's collider, so either can swap them.
		SoundOffBtn cOff = Make.Button<SoundOffBtn>("SoundOffBtn", popUp, 0, 0, b => b.SoundOff);
		SoundOnBtn cOn = Make.Button<SoundOnBtn>("SoundOnBtn", popUp, 0, 0, b => b.SoundOn);
		cOn.gameObject.SetActive(false);
		cOff.SoundOnBtnGams = cOn.SoundOnBtnGams = cOn.gameObject;
		cOff.SoundOffBtnBox = cOn.SoundOffBtnBox = cOff.GetComponent<BoxCollider>();

		GameObject dots = Make.Obj("Dots", ui, 0, 300);
		DotAni cDots = dots.AddComponent<DotAni>();
		cDots.SoundOnBtnGams = cOn.gameObject;
		// The three clips share one Animation, each calling Change at its end (1, 1.5 and 2 s);
		// the first one added becomes the default clip.
		cDots.MenuSceneDotAni = Make.Anim(dots, "MenuSceneDotAni", 1f, "Change");
		Make.Anim(dots, "MenuSceneDotAni_2", 1.5f, "Change");
		Make.Anim(dots, "MenuSceneDotAni_3", 2f, "Change");
		Make.Obj("SoundStart", ui).AddComponent<SoundStart>();

		// StartBlack starts hidden and holds the four prologue panels, which also start hidden.
		GameObject black = Make.Obj("StartBlack", ui, 0, 0, 0, false);
		Make.Sprite(black, "Black");
		ClickSceneChange cPrologue = black.AddComponent<ClickSceneChange>();
		cPrologue.Scene_1 = OutroScene.Panel("Scene_1", black);
		cPrologue.Scene_2 = OutroScene.Panel("Scene_2", black);
		cPrologue.Scene_3 = OutroScene.Panel("Scene_3", black);
		cPrologue.Scene_4 = OutroScene.Panel("Scene_4", black);
		GameObject end = Make.Fade<Start_Alpha>("EndTween", black, t => t.StartAlpha);
		cPrologue.EndTweenGams = end;
		// The skip button and the prologue share the same EndTween fade.
		Skip cSkip = Make.Button<Skip>("SkipBtn", black, 250, 450, b => b.SkipBtn);
		cSkip.EndGams = end;
		cPrologue.SkipBtn = cSkip.gameObject;

		// Play's three tweens start disabled and have no end handler: the buttons fade from 1 to 0
		// in 0.5 s and the texture from 1 to 0.6 in 1 s.
		cPlay.PlayBtnTween = Make.Tween(cPlay.gameObject, 1, 0, 0.5f, 0, false, null);
		cPlay.SettingTween = Make.Tween(cSetting.gameObject, 1, 0, 0.5f, 0, false, null);
		cPlay.UIsTween = Make.Tween(texture, 1, 0.6f, 1, 0, false, null);
		cPlay.StartBlackGams = black;
	}
}
