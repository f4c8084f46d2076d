using System.IO;
using MHomiLibrary;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the example player afresh and drives it with the player's commands.
/// </summary>
public abstract class PlayerTest
{
	protected readonly StringWriter cOut = new StringWriter();

	protected PlayerTest() { Player.Start(); }

	protected string Run(params string[] cLines)
	{
		foreach (string sLine in cLines) Player.Run(sLine, cOut);
		return cOut.ToString();
	}

	/// <summary>
	/// The first object of that name in the scenes, shown or not.
	/// </summary>
	protected static GameObject Find(string name)
	{
		foreach (GameObject go in Host.Roots)
		{
			GameObject cFound = Find(go.transform, name);
			if (cFound != null) return cFound;
		}
		return null;
	}

	static GameObject Find(Transform t, string name)
	{
		if (t.gameObject.name == name) return t.gameObject;
		for (int i = 0; i < t.childCount; i++)
		{
			GameObject cFound = Find(t.GetChild(i), name);
			if (cFound != null) return cFound;
		}
		return null;
	}

	protected static HStageMng StageMng { get { return HSingletonScene<HStageMng>.I; } }

	protected static string State { get { return StageMng.cCurScene == null ? "-" : StageMng.cCurScene.GetType().Name; } }

	protected static string Music { get { MGameSoundMng c = HSingleton<MGameSoundMng>.I; return c.BgmSource.isPlaying ? c.BgmSource.clip.name : "-"; } }

	/// <summary>
	/// Logo, menu, Play, Skip: the game scene has just loaded.
	/// </summary>
	protected void ToGame() { Run("wait 2.1", "tap PlayBtn", "tap SkipBtn", "wait 1.1"); }

	/// <summary>
	/// MinTaMong has handed over and stage 1's hero is in place, turned square to the world (a pose that
	/// stage 1 does not accept); its hole comes at about 12 s.
	/// </summary>
	protected Transform ToStage1()
	{
		ToGame();
		Run("wait 4.5", "tap Stage1Btn");
		Transform cHero = Find("Hero").transform;
		// After its Start has picked a random pose, before it first checks the pose
		Host.Frame(Player.fStep, () => cHero.localRotation = Quaternion.identity);
		Run("wait 0.1");
		return cHero;
	}
}
