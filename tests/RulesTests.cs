/*
 * Checks the stage machine: each stage button makes a state named after its stage class current
 * and destroys the previous stage's clone, and setting a stage's flag moves it to the next stage.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rule that every stage rests on: the stage machine.
/// </summary>
public class RulesTests : PlayerTest
{
	[Fact]
	public void StageMachineKeysStatesByClassNameAndRunsTheCurrentOne()
	{
		ToGame();
		Run("wait 4.5", "tap Stage1Btn");
		Assert.Equal("HStage1", State);
		GameObject cStage1 = Find("Stage1(Clone)");
		Assert.Same(Find("StageOffSet").transform, cStage1.transform.parent);
		// Raised here so the next assertion shows that changing stage puts the depth back to 0.
		Find("UpCamera").GetComponent<Camera>().depth = 2;

		Run("tap Stage2Btn");
		Assert.Equal("HStage2", State);
		Assert.True(cStage1 == null);
		Assert.Equal(0, Find("UpCamera").GetComponent<Camera>().depth);

		Find("Stage2(Clone)").GetComponent<Stage_2Instantiate>().Stage_2Sc.bNextStageAccess = true;
		Run("wait 0.02");
		Assert.Equal("HStage3", State);
		Assert.NotNull(Find("Stage3(Clone)"));
		Assert.Empty(Host.cErrors);
	}
}
