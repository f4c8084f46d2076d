using MHomiLibrary;
using UnityEngine;
using Xunit;

/// <summary>
/// The game scene (J10-J21, J23).
/// </summary>
public class GameTests : PlayerTest
{
	/// <summary>
	/// Snaps each stage's hero with that stage's own Space key and lets the holes come: the run ends in
	/// the results.
	/// </summary>
	void ClearAllStages()
	{
		ToStage1();
		for (int n = 1; n <= 8; n++)
		{
			// Host clears pressed keys after every frame, so each Space press counts for one frame
			// only. The short wait comes first so that the press falls in a later frame.
			Run("wait 0.1", "key Space");
			// Waits at most 100 steps of 0.1 s, which is 10 s of game time, and stops as soon as
			// State leaves the current stage.
			for (int i = 0; i < 100 && State == "HStage" + n; i++) Run("wait 0.1");
		}
	}

	[Fact]
	public void CountdownRunsThreeTwoOneGoThenMinTaMongHandsOverToTheStageButtons()
	{
		ToGame();
		UISprite cCount = Find("Count").GetComponent<UISprite>();
		Assert.Equal("Pushing Onwards", Music);
		string sSeen = "";
		for (int i = 0; i < 250; i++)
		{
			Run("wait 0.02");
			// A name is added only when it differs from the last one recorded, so a sprite shown
			// across many 0.02 s frames is recorded once. The 250 frames cover 5 s at timeScale 1.
			if (Find("Count").activeSelf && !sSeen.EndsWith(cCount.spriteName)) sSeen += cCount.spriteName;
		}
		Assert.Equal("321Go", sSeen);
		Assert.False(Find("Count").activeSelf);
		Assert.False(Find("MinTaMong").activeSelf);
		Assert.True(Find("StageBtns").activeSelf);
		Run("tap Stage1Btn");
		Assert.Equal("HStage1", State);
	}

	[Fact]
	public void SwipeLatchesOneTurnAndAShortDragNothing()
	{
		Transform cHero = ToStage1();
		Run("swipe left");
		Assert.Equal(1, StageMng.nRotate);
		Run("wait 0.3");
		// Assert.Equal goes through Vector3.Equals, which accepts differences within 1e-5, so
		// small rounding from the turn still passes.
		Assert.Equal(Vector3.right, cHero.forward);

		// The centre of the default 640 by 1024 screen. The test expects a 90 pixel diagonal drag
		// from here to leave the turn count at 1.
		Vector3 cCentre = new Vector3(320, 512, 0);
		Host.Mouse(true, cCentre);
		Run("wait 0.02");
		Host.Mouse(true, cCentre + new Vector3(90, 90, 0));
		Run("wait 0.02");
		Host.Mouse(false, cCentre + new Vector3(90, 90, 0));
		Run("wait 0.3");
		Assert.Equal(1, StageMng.nRotate);
		Assert.Equal(Vector3.right, cHero.forward);
	}

	[Fact]
	public void EachArrowTurnsTheHeroLikeItsSwipeAndIsRefusedMidTurn()
	{
		foreach (string sDirection in new[] { "Left", "Right", "Up", "Down" })
		{
			Player.Start();
			Transform cHero = ToStage1();
			Run("swipe " + sDirection.ToLower(), "wait 0.3");
			Vector3 cForward = cHero.forward, cUp = cHero.up;

			Player.Start();
			cHero = ToStage1();
			// The two extra taps come right after the first, while the hero is still turning. The
			// count of 1 shows they were refused.
			Run("tap " + sDirection + "Btn", "tap LeftBtn", "tap UpBtn");
			Assert.Equal(1, StageMng.nRotate);
			Run("wait 0.3");
			Assert.Equal(cForward, cHero.forward);
			Assert.Equal(cUp, cHero.up);
			// Makes sure the swipe really turned the hero, so the pose comparison above cannot
			// pass only because nothing moved.
			Assert.NotEqual(Vector3.forward, cForward);

			Run("tap " + sDirection + "Btn", "wait 0.3");
			Assert.Equal(2, StageMng.nRotate);
		}
	}

	[Fact]
	public void HeroStartsSquareAndSpaceSnapsItToTheAcceptedPose()
	{
		ToGame();
		Run("wait 4.5", "tap Stage1Btn", "wait 0.1");
		Vector3 cForward = Find("Hero").transform.forward;
		// A square pose points forward along one axis only, so the absolute components add up to
		// 1, e.g. (0, 0, -1) gives 0 + 0 + 1. Four decimal places are checked.
		Assert.Equal(1f, System.Math.Abs(cForward.x) + System.Math.Abs(cForward.y) + System.Math.Abs(cForward.z), 4);
		Run("key Space");
		Assert.Equal(Vector3.up, Find("Hero").transform.forward);
		Assert.Equal(Vector3.back, Find("Hero").transform.up);
	}

	[Fact]
	public void AcceptedPoseAtTheHoleScoresAndBringsTheNextStage()
	{
		Transform cHero = ToStage1();
		Run("swipe down", "wait 0.3");
		Assert.Equal(Vector3.up, cHero.forward);
		Run("wait 7");
		Assert.Equal(1, StageMng.nPoint);
		Assert.True(Find("ClearEffect").GetComponent<Animation>().isPlaying);
		Assert.Equal("HStage1", State);
		Run("wait 1.5");
		Assert.Equal("HStage2", State);
		// Uses the engine's == operator, under which a destroyed object equals null. Assert.Null
		// would see the live reference.
		Assert.True(cHero == null);
		Assert.NotNull(Find("Stage2(Clone)"));
		Assert.Equal("1", Find("PointLabel").GetComponent<UILabel>().text);
		Assert.Equal("1", Find("StageLabel").GetComponent<UILabel>().text);
		Assert.Equal("2", Find("FinalScore").GetComponent<UILabel>().text);
	}

	[Fact]
	public void WrongPoseAtTheHoleFailsAndShowsRetryAfterTheFailAnimation()
	{
		ToStage1();
		Run("wait 7.5");
		Assert.True(Find("FailEffect").GetComponent<Animation>().isPlaying);
		Assert.Equal(-2000f, Find("RetryScene").transform.localPosition.y);
		Assert.Equal(0, StageMng.nPoint);
		Run("wait 1");
		Assert.Equal(Vector3.zero, Find("RetryScene").transform.localPosition);
		Assert.Equal(new Vector3(255, -400, 0), Find("RetryBtn").transform.localPosition);
		Assert.False(Find("GameBtns").activeSelf);
		float fY = Find("HoleDown").transform.localPosition.y;
		Run("wait 1");
		Assert.Equal(fY, Find("HoleDown").transform.localPosition.y);
	}

	[Fact]
	public void SSlowsTheColumn()
	{
		ToGame();
		Run("key S");
		float fY = Find("HoleDown").transform.localPosition.y;
		Run("wait 1");
		// One second after S moves HoleDown by 0.03, checked to three decimals.
		Assert.Equal(0.03f, Find("HoleDown").transform.localPosition.y - fY, 3);
	}

	[Fact]
	public void CameraPowerUpSpendsAPointAndIsDimmedAtNone()
	{
		ToStage1();
		Camera cUp = Find("UpCamera").GetComponent<Camera>();
		Assert.True(cUp.enabled);
		Assert.Equal(0.2f, cUp.rect.height, 3);
		Run("tap CameraChangeBtn");
		Assert.Equal(0, cUp.depth);
		Assert.Equal(0.5f, Find("CameraChangeBtn").GetComponent<UISprite>().alpha);

		// Gives the player exactly one point to spend on the power-up.
		StageMng.nPoint = 1;
		Run("tap CameraChangeBtn");
		Assert.Equal(2, cUp.depth);
		Assert.Equal(0, StageMng.nPoint);
		Assert.True(HSingleton<HGameMng>.I.bUpCameraMng);
		// The text returned by Run reports that the button cannot be tapped once the power-up is
		// in use.
		Assert.Contains("CameraChangeBtn cannot be tapped", Run("tap CameraChangeBtn"));
	}

	[Fact]
	public void PauseFreezesTheGameAndResumeCountsDownThenGoesOn()
	{
		Transform cHero = ToStage1();
		Assert.Contains("MenuBtn cannot be tapped", Run("tap MenuBtn"));
		Run("tap PauseBtn");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Find("UpCamera").GetComponent<Camera>().enabled);
		float fY = Find("HoleDown").transform.localPosition.y;
		// At timeScale 0, deltaTime is 0, so HoleDown stays put through the pause and the resume
		// countdown. After 4 s the scale is still 0; it returns to 1 by 4.4 s.
		Run("wait 1", "tap ResumeBtn", "wait 4");
		Assert.Equal(fY, Find("HoleDown").transform.localPosition.y);
		Assert.Equal(0f, Time.timeScale);
		Run("wait 0.4");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Find("Count").activeSelf);
		Assert.True(Find("PauseBtn").activeSelf);
		Assert.True(cHero.gameObject.activeInHierarchy);
		Assert.Equal("HStage1", State);
		Run("wait 1");
		Assert.True(Find("HoleDown").transform.localPosition.y > fY);
	}

	[Fact]
	public void PauseBeforeStageOneLeavesStage1BtnToBeginIt()
	{
		ToGame();
		Run("wait 5", "tap PauseBtn", "tap ResumeBtn", "wait 4.5", "tap Stage1Btn");
		Assert.Equal("HStage1", State);
	}

	[Fact]
	public void MenuButtonOnThePauseScreenFadesToTheMenu()
	{
		ToStage1();
		Run("tap PauseBtn", "tap MenuBtn");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Find("UI").activeSelf);
		Run("wait 1.1");
		Assert.Equal("2_Menuscene", Host.sScene);
	}

	[Fact]
	public void RetryReloadsTheGameAtFullSpeedWithSingleManagers()
	{
		ToStage1();
		HGameMng cOld = HSingleton<HGameMng>.I;
		Run("wait 8.5");
		// Zeroes the time scale so the test can show that retry restores full speed.
		Time.timeScale = 0;
		Run("tap RetryBtn");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(cOld == null);
		Assert.Equal("-", State);
		// Objects kept with DontDestroyOnLoad survive Load, so a second manager made by the
		// reloaded scene would show up here as a duplicate root.
		Assert.Single(Host.Roots, go => go.GetComponent<HGameMng>() != null);
		Assert.Single(Host.Roots, go => go.GetComponent<HMng>() != null);
	}

	[Fact]
	public void MenuSceneButtonPlaysTheTapAndLoadsTheMenu()
	{
		ToStage1();
		Run("wait 8.5", "tap MenuSceneBtn");
		Assert.Equal("Tap", HSingleton<MGameSoundMng>.I.EffectSource.clip.name);
		Assert.Equal("2_Menuscene", Host.sScene);
	}

	[Fact]
	public void AfterStageEightTheResultsOpenTheOutro()
	{
		ClearAllStages();
		Assert.Equal("ResultScene", State);
		Assert.Equal(8, StageMng.nPoint);
		Assert.Equal(Vector3.zero, Find("Results").transform.localPosition);
		Assert.False(Find("PauseBtn").activeSelf);
		Run("tap ResultSceneBtn");
		Assert.Equal("4_Outroscene", Host.sScene);
	}

	[Fact]
	public void MinTaMongComesBackMeetsTheGirlAndTheOutroButtonFadesToTheOutro()
	{
		ClearAllStages();
		Assert.True(Find("MinTaMong").activeSelf);
		Run("wait 5");
		Assert.Equal(Vector3.zero, Find("RetryScene").transform.localPosition);
		Assert.True(Find("OutroBtn").activeSelf);
		Assert.True(Find("ResultRetry").activeSelf);
		Run("tap OutroBtn", "wait 1.1");
		Assert.Equal("4_Outroscene", Host.sScene);
	}

	[Fact]
	public void GameSceneButtonReloadsTheGame()
	{
		ClearAllStages();
		Run("tap GameSceneBtn");
		Assert.Equal("3_Gamescene", Host.sScene);
		Assert.Equal("-", State);
		Assert.Equal(0, StageMng.nPoint);
	}
}
