/*
 * Drives the example player from its logo through the menu, settings, prologue and outro by
 * feeding it timed waits, key presses, taps and clicks, then checks scene names, music, object
 * state and transforms. Scene n of Application.LoadLevel is the one named with n+1, so level 1 is
 * "2_Menuscene" and level 3 is "4_Outroscene".
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Logo, menu, prologue, outro (J1-J9, J22).
/// </summary>
public class MenuTests : PlayerTest
{
	[Fact]
	public void LogoPlaysThenTheMenuLoadsAndTheManagerStays()
	{
		HMng cMng = HMng.I;
		// Zeroing the resolution first means the 1024 height checked below must have been set by
		// the player itself.
		Screen.SetResolution(0, 0, false);
		// The switch from logo to menu falls between 1.9 s and 2.1 s, which is why most tests open
		// with "wait 2.1".
		Run("wait 1.9");
		Assert.Equal("1_Logoscene", Host.sScene);
		Run("wait 0.2");
		Assert.Equal("2_Menuscene", Host.sScene);
		Assert.Same(cMng, HMng.I);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal(1024, Screen.height);
	}

	[Fact]
	public void EscapeQuitsOnlyWhenPressedTwiceWithinTwoSeconds()
	{
		// The two presses are 3 s apart, more than the two-second window, so the player must not
		// quit.
		Run("wait 3", "key Escape", "wait 3", "key Escape", "wait 1");
		Assert.False(Host.bQuitting);
		// A fresh player keeps the first pair of presses from counting toward the second pair.
		Player.Start();
		Run("wait 3", "key Escape", "wait 1", "key Escape");
		Assert.True(Host.bQuitting);
	}

	[Fact]
	public void MenuMusicPlaysUnlessSoundIsOff()
	{
		Run("wait 2.1");
		Assert.Equal("Positive Force", Music);
		Run("tap SettingBtn", "tap SoundOffBtn");
		// Reloading the menu checks that a fresh menu scene reads the stored sound setting instead
		// of starting the music again.
		Application.LoadLevel(1);
		Run("wait 0.1");
		Assert.Equal("-", Music);
	}

	[Fact]
	public void SoundButtonsToggleTheMusicAndTheDotsMirrorTheSetting()
	{
		Run("wait 2.1", "tap SettingBtn", "tap SoundOffBtn");
		Assert.Equal("-", Music);
		Assert.True(Find("SoundOnBtn").activeSelf);
		// Run returns all output written so far, so this matches the message anywhere in it.
		Assert.Contains("SoundOffBtn cannot be tapped", Run("tap SoundOffBtn"));

		Application.LoadLevel(1);
		Run("wait 0.1");
		Assert.True(Find("SoundOnBtn").activeSelf);

		Run("tap SettingBtn", "tap SoundOnBtn");
		Assert.Equal("Positive Force", Music);
		Assert.False(Find("SoundOnBtn").activeSelf);
		Assert.True(Find("SoundOffBtn").GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void SettingsPopupOpensAndCloses()
	{
		Run("wait 2.1");
		Assert.Contains("CloseBtn cannot be tapped", Run("tap CloseBtn"));
		Run("tap SettingBtn");
		// The popup is shown by moving it to x 0 and hidden by moving it to x 1000.
		Assert.Equal(new Vector3(0, -200, 0), Find("PopUp").transform.localPosition);
		Run("tap CloseBtn");
		Assert.Equal(new Vector3(1000, -200, 0), Find("PopUp").transform.localPosition);
	}

	[Fact]
	public void DotsPlayOneOfThreeClipsAndPickAgainWhenItEnds()
	{
		Run("wait 2.1");
		Animation cAni = Find("Dots").GetComponent<Animation>();
		DotAni cDots = Find("Dots").GetComponent<DotAni>();
		string[] cClips = { "MenuSceneDotAni", "MenuSceneDotAni_2", "MenuSceneDotAni_3" };
		Assert.True(cAni.IsPlaying(cClips[cDots.nAniRand]));
		// Steps 0.02 s at a time for at most 3 s, stopping at the first frame the clip is no
		// longer playing.
		for (int i = 0; i < 150 && cAni.isPlaying; i++) Run("wait 0.02");
		Assert.False(cDots.bNumChangeAccess);
		Run("wait 0.02");
		Assert.True(cAni.IsPlaying(cClips[cDots.nAniRand]));
	}

	[Fact]
	public void BothBackgroundsScrollUp()
	{
		Run("wait 2.1", "wait 1");
		// Precision 1 compares after rounding to one decimal place, which allows for frame-timing
		// drift.
		Assert.Equal(0.5f, Find("Background").GetComponent<MeshRenderer>().material.GetTextureOffset("_MainTex").y, 1);
		Assert.Equal(0.1f, Find("BackGroundTexture").GetComponent<UITexture>().uvRect.y, 1);
	}

	[Fact]
	public void PlayFadesTheButtonsTintsTheBackgroundAndOpensThePrologue()
	{
		Run("wait 2.1", "tap PlayBtn", "wait 1");
		Assert.Equal(0f, Find("PlayBtn").GetComponent<UISprite>().alpha);
		Assert.Equal(0f, Find("SettingBtn").GetComponent<UISprite>().alpha);
		Assert.Equal(0.6f, Find("BackGroundTexture").GetComponent<UITexture>().alpha, 3);
		Assert.True(Find("StartBlack").activeInHierarchy);
	}

	[Fact]
	public void PrologueShowsFourPanelsThenTheNextTapStartsTheGame()
	{
		// The first click shows Scene_1 and hides SkipBtn, so Skip only works before this click.
		Run("wait 2.1", "tap PlayBtn", "click");
		Assert.True(Find("Scene_1").activeSelf);
		Assert.False(Find("SkipBtn").activeSelf);
		Assert.False(Find("Scene_2").activeSelf);
		Run("click", "click", "click");
		Assert.True(Find("Scene_4").activeSelf);
		Assert.False(Find("EndTween").activeSelf);
		// The fifth click starts the switch, which is still on the menu at 0.9 s and on the game
		// by 1.1 s.
		Run("click", "wait 0.9");
		Assert.Equal("2_Menuscene", Host.sScene);
		Run("wait 0.2");
		Assert.Equal("3_Gamescene", Host.sScene);
	}

	[Fact]
	public void SkipOnTheFirstPrologueStepLoadsTheGame()
	{
		Run("wait 2.1", "tap PlayBtn", "tap SkipBtn", "wait 1.1");
		Assert.Equal("3_Gamescene", Host.sScene);
	}

	[Fact]
	public void OutroStopsTheMusicShowsThreePanelsThenTheMenu()
	{
		Run("wait 2.1");
		Application.LoadLevel(3);
		Run("wait 0.1");
		Assert.Equal("-", Music);
		Run("click", "click", "click");
		Assert.True(Find("Scene_3").activeSelf);
		Assert.Equal("4_Outroscene", Host.sScene);
		Run("click");
		Assert.Equal("2_Menuscene", Host.sScene);

		Application.LoadLevel(3);
		Run("wait 0.1", "tap SkipBtn", "wait 1.1");
		Assert.Equal("2_Menuscene", Host.sScene);
	}
}
