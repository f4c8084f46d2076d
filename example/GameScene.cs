// Part of the example, which stands in for the Unity player: the objects of scene 2, "3_Gamescene".
// The hole column rises from y 4.8 at HeroDown's 0.05 a second, so MinTaMong hands over after 4 s, hole N
// meets the heroes' place (y -5) at 12 + 5 (N - 1) s and the Girl at 52 s; S slows it to 0.03 a second.
using UnityEngine;

static class GameScene
{
	/// <summary>
	/// Stage n uses entry n - 1 of this array and of the two after it, so the three arrays must
	/// list the stages in the same order and hold eight entries each for the loop that builds the
	/// stages.
	/// </summary>
	static readonly System.Type[] cHeroTypes = { typeof(Stage_1_HeroControl), typeof(Stage_2_HeroControl),
		typeof(Stage_3_HeroControl), typeof(Stage_4_HeroControl), typeof(Stage_5_HeroControl),
		typeof(Stage_6_HeroControl), typeof(Stage_7_HeroControl), typeof(Stage_8_HeroControl) };
	static readonly System.Type[] cInstantiateTypes = { typeof(Stage_1Instantiate), typeof(Stage_2Instantiate),
		typeof(Stage_3Instantiate), typeof(Stage_4Instantiate), typeof(Stage_5Instantiate),
		typeof(Stage_6Instantiate), typeof(Stage_7Instantiate), typeof(Stage_8Instantiate) };
	static readonly System.Type[] cStateTypes = { typeof(HStage1), typeof(HStage2), typeof(HStage3), typeof(HStage4),
		typeof(HStage5), typeof(HStage6), typeof(HStage7), typeof(HStage8) };

	public static void Build()
	{
		// Each scene builds its own HMng with the sound manager and its three clips.
		Make.Managers();
		Make.Obj("HGameMng", null).AddComponent<HGameMng>();
		// Camera.main finds the enabled camera tagged "MainCamera", so it is this camera at depth
		// 1, not UpCamera, although both sit at y -5 with the same orthographic size.
		Make.Cam("MainCamera", -5, 1, 0.25f).tag = "MainCamera";
		Camera cUpCam = Make.Cam("UpCamera", -5, 0, 0.25f);
		// The viewport's two corners are set further down, once the objects that mark them exist.
		UIViewport cViewport = cUpCam.gameObject.AddComponent<UIViewport>();

		// The world: the rising hole column, MinTaMong, and the anchor that each stage appears under
		GameObject world = Make.Obj("World", null);
		// The background sits 5 below the world origin and 1 behind it, and BackGroundScrol
		// scrolls the MeshRenderer added on the same object.
		GameObject background = Make.Obj("Background", world, 0, -5, 1);
		BackGroundScrol cScroll = background.AddComponent<BackGroundScrol>();
		cScroll.backGround = background.AddComponent<MeshRenderer>();
		GameObject stages = Make.Obj("Stages", world);
		// The column's children keep their place on it, so moving the column moves every hole and
		// the Girl together.
		GameObject column = Make.Obj("HoleDown", stages, 0, 4.8f);
		HeroDown cHeroDown = column.AddComponent<HeroDown>();
		cHeroDown.HeroSpaceGams = column;
		for (int n = 1; n <= 8; n++)
		{
			// Hole 1 is at world y 4.8 - 10.4 = -5.6, and each next hole is 0.25 lower, so hole 8
			// is at -7.35.
			Box(Make.Obj("Hole" + n, column, 0, -10.4f - 0.25f * (n - 1)), "Hole", 0.01f);
		}
		// The Girl is 0.25 below hole 8 and tagged "Girl" rather than "Hole", so the code that
		// meets it can tell it apart from the holes.
		Box(Make.Obj("Girl", column, 0, -12.4f), "Girl", 0.01f);
		// HStageMng receives this transform as StageOffSetGams further down.
		GameObject offset = Make.Obj("StageOffSet", stages);
		GameObject minTaMong = Make.Obj("MinTaMong", stages);
		// MinTaMong gets the same 0.02-high collider that each stage's hero gets.
		Box(minTaMong, "Untagged", 0.02f);
		GameObject effect = Make.Obj("HeroFallingEffect", stages);
		// The corners span world x -0.1 to 0.1 and y -4.8 to -4.9.
		cViewport.topLeft = Make.Obj("UpViewTopLeft", stages, -0.1f, -4.8f).transform;
		cViewport.bottomRight = Make.Obj("UpViewBottomRight", stages, 0.1f, -4.9f).transform;
		// One HeroControl serves all eight stages: each hero and each of the four arrow buttons
		// gets this same instance.
		HeroControl cControl = Make.Obj("HeroControl", null).AddComponent<HeroControl>();
		cControl.HeroDownSc = cHeroDown;
		cControl.moveOffset = 100;

		// The game's UI
		GameObject ui = Make.Obj("UI", null, 0, 0, -1000);
		GameObject gameBtns = Make.Obj("GameBtns", ui, 0, -300);
		UpBtn cUp = Make.Button<UpBtn>("UpBtn", gameBtns, 0, 90, b => b.SUpBtn);
		DownBtn cDown = Make.Button<DownBtn>("DownBtn", gameBtns, 0, -90, b => b.SDownBtn);
		LeftBtn cLeft = Make.Button<LeftBtn>("LeftBtn", gameBtns, -120, 0, b => b.SLeftBtn);
		RightBtn cRight = Make.Button<RightBtn>("RightBtn", gameBtns, 120, 0, b => b.SRightBtn);
		// Each arrow button gets the three other buttons and never itself: Up has no UpBtnSc, Down
		// no DownBtnSc, and so on.
		cUp.LeftBtnSc = cDown.LeftBtnSc = cRight.LeftBtnSc = cLeft;
		cUp.RightBtnSc = cDown.RightBtnSc = cLeft.RightBtnSc = cRight;
		cUp.DownBtnSc = cLeft.DownBtnSc = cRight.DownBtnSc = cDown;
		cDown.UpBtnSc = cLeft.UpBtnSc = cRight.UpBtnSc = cUp;
		cUp.HeroControlSc = cDown.HeroControlSc = cLeft.HeroControlSc = cRight.HeroControlSc = cControl;
		// StageBtns starts hidden and holds the stage-select buttons; MinTaMong and each hero
		// receive it.
		GameObject stageBtns = Make.Obj("StageBtns", ui, 0, 150, 0, false);
		Make.Button<HStage1Btn>("Stage1Btn", stageBtns, -150, 0, b => b.OnClick);
		// The stage-jump buttons are the group that a pause hides for good; Stage1Btn stays.
		GameObject jumpBtns = Make.Obj("JumpBtns", stageBtns);
		Make.Button<HStage2Btn>("Stage2Btn", jumpBtns, 0, 0, b => b.OnClick);
		Make.Button<HStage3Btn>("Stage3Btn", jumpBtns, 150, 0, b => b.OnClick);
		// The point label and the stage label sit in the top corners; the eighth hero and
		// MinTaMong get both in GameUIGams.
		UILabel cPoint = Make.Label("PointLabel", ui, -250, 470);
		cPoint.gameObject.AddComponent<PointLabel>().GamePointLabel = cPoint;
		UILabel cRotate = Make.Label("StageLabel", ui, 250, 470);
		cRotate.gameObject.AddComponent<StageLabel>().GameRotateLabel = cRotate;
		// CameraChange is given its own object, collider and sprite, so it can hide or disable
		// itself; the 100 by 100 collider comes from Make.Button.
		CameraChange cCameraChange = Make.Button<CameraChange>("CameraChangeBtn", ui, 250, 350, b => b.CameraChangeBtn);
		cCameraChange.ChangeCameraBtn = cCameraChange.gameObject;
		cCameraChange.UpCamaeraCam = cUpCam;
		cCameraChange.ChangeCameraBtnCol = cCameraChange.GetComponent<BoxCollider>();
		cCameraChange.ChangeCameraBtnSprit = cCameraChange.GetComponent<UISprite>();
		Pause cPause = Make.Button<Pause>("PauseBtn", ui, -250, 350, b => b.PasueBtn);
		// The resume panel starts hidden, and Pause and Resume both hold it.
		GameObject resumePanel = Make.Obj("ResumePanel", ui, 0, 0, 0, false);
		Resume cResume = Make.Button<Resume>("ResumeBtn", resumePanel, 0, 0, b => b.ResumeBtn);
		// The menu button sits 1000 left of and 500 below the screen centre, where Player.Tap
		// refuses it while the screen is narrower than that.
		MenuBtn cMenu = Make.Button<MenuBtn>("MenuBtn", ui, -1000, -500, b => b.MenuBtnGams);
		// The clear and fail animations are shared by all eight heroes; each hero's own HeroChange
		// clip is added further down.
		Animation cClearAni = Make.Anim(Make.Obj("ClearEffect", ui), "GameClear", 1f);
		Animation cFailAni = Make.Anim(Make.Obj("FailEffect", ui), "GameFail", 1f);

		// The countdown: tweens 1 to 4 end at 0.25, 1.25, 2.25 and 3.25 s (on unscaled time), the fourth
		// starts the fifth, and the fifth ends it a second later.
		GameObject count = Make.Obj("Count", ui);
		// The tweens all sit on the Count object and write the alpha of its one sprite; their
		// delays place each start at the previous end, so only one of them writes at a time.
		Count cCount = Make.Obj("CountMng", ui).AddComponent<Count>();
		cCount.CountSprite = Make.Sprite(count, "3");
		cCount.Tween_1 = Make.Tween(count, 0, 1, 0.25f, 0, true, cCount.First);
		cCount.Tween_2 = Make.Tween(count, 1, 0.5f, 1, 0.25f, true, cCount.Second);
		cCount.Tween_3 = Make.Tween(count, 1, 0.5f, 1, 1.25f, true, cCount.Third);
		// Tween_5 starts disabled; only the end of Tween_4 turns it on.
		cCount.Tween_5 = Make.Tween(count, 1, 0.5f, 1, 0, false, cCount.Fifth);
		cCount.Tween_4 = Make.Tween(count, 1, 0.5f, 1, 2.25f, true, () =>
		{
			cCount.Fouth();
			// Resetting sets its elapsed time to zero and its alpha to 1 before it is enabled, so
			// it runs its full second each time it is started.
			cCount.Tween_5.ResetToBeginning();
			cCount.Tween_5.enabled = true;
		});
		cCount.PauseGams = cPause.gameObject;
		cCount.StagesGams = stages;
		cCount.CountGams = count;
		cCount.CameraChangeBtn = cCameraChange.gameObject;
		cCount.ResumeBtnSc = cResume;
		// Pause gets only the JumpBtns group, so Stage1Btn is not part of what a pause hides.
		cPause.BtnGams = jumpBtns;
		cPause.PauseGams = cPause.gameObject;
		cPause.ResumeGams = resumePanel;
		cPause.StagesGams = stages;
		cPause.MenuBtnGams = cMenu.gameObject;
		cPause.CameraChangeGams = cCameraChange.gameObject;
		// Resume and Count hold the same Count object.
		cResume.CountGams = count;
		cResume.ResumeGams = resumePanel;
		cResume.MenuBtnGams = cMenu.gameObject;

		// Results (after stage 8) and the retry screen (a failed stage, or the Girl), both off screen
		GameObject results = Make.Obj("Results", ui, 0, 2000);
		// The final score label on the results screen and the one on the retry screen are separate
		// FinalScore instances.
		UILabel cFinal = Make.Label("FinalScore", results, 0, 200);
		cFinal.gameObject.AddComponent<FinalScore>().FinalScoreLabel = cFinal;
		Make.Button<HResultSceneBtn>("ResultSceneBtn", results, 150, -300, b => b.OnClick);
		Make.Button<HGameSceneBtn>("GameSceneBtn", results, -150, -300, b => b.OnClick);
		// Results sits 2000 above the UI centre and the retry screen 2000 below it, so Player.Tap
		// refuses their buttons until they are moved on screen.
		GameObject retryScene = Make.Obj("RetryScene", ui, 0, -2000);
		Retry cRetry = Make.Button<Retry>("RetryBtn", retryScene, 2000, 0, b => b.RetryBtn);
		Make.Button<HMenuSceneBtn>("MenuSceneBtn", retryScene, -255, -400, b => b.OnClick);
		UILabel cRetryScore = Make.Label("ResultRetry", retryScene, 0, 200);
		// Its object starts hidden; MinTaMong and the eighth hero receive it as ResultRetryGams.
		cRetryScore.gameObject.AddComponent<FinalScore>().FinalScoreLabel = cRetryScore;
		cRetryScore.gameObject.SetActive(false);
		OutroSceneChange cOutro = Make.Button<OutroSceneChange>("OutroBtn", retryScene, 0, -200, b => b.Outro);
		cOutro.gameObject.SetActive(false);

		// Fades over everything, outside the UI root that they hide
		GameObject overlay = Make.Obj("Overlay", null, 0, 0, -1000);
		// Each fade's object starts inactive with alpha 0; its tween is already enabled, so the
		// fade runs once the object is shown.
		cMenu.BlackMenuGams = Make.Fade<MenuTween>("BlackMenu", overlay, t => t.Menu);
		cMenu.UIRootGams = ui;
		cOutro.OutroBlackSceneGams = Make.Fade<OutroTween>("OutroBlack", overlay, t => t.Outro);
		cOutro.UIRootGams = ui;

		MinTaMong cMinTaMong = minTaMong.AddComponent<MinTaMong>();
		cMinTaMong.MinTaMongGams = minTaMong;
		cMinTaMong.NextHeroGams = stageBtns;
		cMinTaMong.HoleDownGams = column;
		cMinTaMong.RetrySceneGams = retryScene;
		cMinTaMong.GameBtnsGams = gameBtns;
		// MinTaMong gets its own array of the two labels, separate from the one given to the
		// eighth hero.
		cMinTaMong.GameUIGams = new[] { cPoint.gameObject, cRotate.gameObject };
		cMinTaMong.ResultRetryGams = cRetryScore.gameObject;
		cMinTaMong.OutroSceneBtnGams = cOutro.gameObject;
		cMinTaMong.HeroFallingEffectGams = effect;
		cMinTaMong.HeroDownSc = cHeroDown;

		// The stage machine: each stage state instantiates its own template (an asset, outside the scene)
		GameObject stageMng = Make.Obj("HStageMng", null);
		// The eight stage states and ResultScene are all added to this one object, and SceneList
		// gets them in the order stage 1 to 8, then the results.
		HStageMng cStageMng = stageMng.AddComponent<HStageMng>();
		cStageMng.StageOffSetGams = offset.transform;
		for (int n = 1; n <= 8; n++)
		{
			GameObject template = Host.Prefab(Make.Obj("Stage" + n, null));
			GameObject hero = Make.Obj("Hero", template);
			Box(hero, "Untagged", 0.02f);
			// Declaring cHero as dynamic lets one set of field assignments reach each of the eight
			// hero types; a field missing on one of the types throws a binder exception at run
			// time.
			dynamic cHero = hero.AddComponent(cHeroTypes[n - 1]);
			cHero.HeroGams = hero;
			cHero.RetryGams = cRetry.gameObject;
			cHero.GameBtnsGams = gameBtns;
			cHero.PauseGams = cPause.gameObject;
			cHero.RetrySceneGams = retryScene;
			cHero.StageLabelGams = cRotate.gameObject;
			cHero.PointLabelGams = cPoint.gameObject;
			cHero.StageGams = new[] { stageBtns, stages };
			cHero.GameClearAni = cClearAni;
			cHero.GameFailAni = cFailAni;
			// Each hero gets its own Animation with a 1.5 s HeroChange clip.
			cHero.HeroChangeAni = Make.Anim(hero, "HeroChange", 1.5f);
			cHero.HeroDownSc = cHeroDown;
			cHero.HeroControlSc = cControl;
			// Stages 1 to 7 get a hidden NextHero at local y -5 in their template; stage 8 gets
			// MinTaMong and the end-of-game UI instead.
			if (n < 8)
			{
				cHero.NextHeroGams = Make.Obj("NextHero", template, 0, -5, 0, false);
			}
			else
			{
				cHero.MinTaMongGams = minTaMong;
				cHero.GameUIGams = new[] { cPoint.gameObject, cRotate.gameObject };
				cHero.ResultRetryGams = cRetryScore.gameObject;
			}
			Component cInstantiate = template.AddComponent(cInstantiateTypes[n - 1]);
			// Reflection finds the public field by name, e.g. "Stage_3Sc" on Stage_3Instantiate; a
			// wrong name makes GetField return null and SetValue throw. The cast to object keeps
			// SetValue a static call rather than a dynamic one.
			cInstantiate.GetType().GetField("Stage_" + n + "Sc").SetValue(cInstantiate, (object)cHero);
			dynamic cState = stageMng.AddComponent(cStateTypes[n - 1]);
			cState.StagePrefabGams = template;
			cState.CameraChangeSc = cCameraChange;
			// The cast is needed because cState is dynamic and SceneList holds MonoBehaviour.
			cStageMng.SceneList.Add((MonoBehaviour)cState);
		}
		ResultScene cResult = stageMng.AddComponent<ResultScene>();
		cResult.ResultSceneGams = results;
		cResult.GameBtnGams = gameBtns;
		cResult.StageGams = stageBtns;
		cResult.PointGams = cPoint.gameObject;
		cResult.PauseGams = cPause.gameObject;
		cStageMng.SceneList.Add(cResult);
	}

	/// <summary>
	/// The collider is 0.02 wide and deep with the given height, and its trigger contact uses the
	/// box's unturned world bounds.
	/// </summary>
	static void Box(GameObject go, string tag, float height)
	{
		go.tag = tag;
		go.AddComponent<BoxCollider>().size = new Vector3(0.02f, height, 0.02f);
	}
}
