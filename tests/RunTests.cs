using System;
using System.Linq;
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;
using Xunit;

/// <summary>A run in the game scene: seeded dashes and waits read through the HUD texts and the statics.</summary>
public class RunTests : Play
{
	player Start(int seed, int stage = 0)
	{
		Launch(seed);
		Do("stage" + stage, "wait 3");
		return Find<player>("player");
	}

	void Dashes(int count)
	{
		for (int i = 0; i < count; i++) Do("dash");
	}

	[Fact]
	public void DashesFollowTheFloorCoinsScoreASlamCashesTheComboAndTheTimerEndsTheRun()
	{
		player p = Start(19);
		string output = "";
		for (int i = 1; i <= 12; i++)
		{
			float y = allstatics.posi.y + 0.32f;
			output += Do("dash");
			Assert.Equal(0.32f * i, p.transform.position.x, 3);
			Assert.Equal(y, p.transform.position.y, 3);
		}
		Assert.Equal(2, allstatics.zancoin);
		Assert.Contains("score: 00000102", output);
		Assert.Contains("chain: 12", output);
		Assert.Contains("distance: 11m", output);

		// 13 terms of 20 + 6 i for the combo of 12 at accel 1.
		output = Do("wait 6");
		Assert.Contains("score: 00000830", output);
		Assert.Contains("chain: 0", output);
		Assert.Contains("accel: x1.1", output);

		output = Do("wait 30");
		Assert.Contains("time: 00.00s", output);
		Assert.Empty(Host.FindAll<player>());
		Assert.Single(Host.FindAll<SpriteRenderer>(), s => s.gameObject.name == "batankyu(Clone)");
	}

	[Fact]
	public void ABoxOpensWhileStoodOnAndGivesAnItemOfTheStageAndPoints()
	{
		player p = Start(17);
		Dashes(9);
		var box = Host.FindAll<boxact>().Single();
		Assert.Equal(box.transform.position.x, p.transform.position.x, 3);
		var gauge = Find<CanvasGroup>("horigauge");
		Do("wait 0.2");
		Assert.Equal(1, gauge.alpha);
		Assert.True(Find<RectTransform>("horibar").offsetMax.x > 0);
		float score = allstatics.score;

		string output = string.Concat(Enumerable.Range(0, 6).Select(i => Do("wait 0.5")));
		int item = Array.FindIndex(allstatics.karibox, k => k > 0);
		Assert.Equal(1, allstatics.karibox.Sum());
		Assert.Contains(item, new[] { 0, 1, 2, 3, 4, 5, 6, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 48, 49, 50, 51, 52, 67, 68, 69, 79, 80, 81, 82, 83, 84, 85 });
		Assert.Contains("takara(Clone): +" + (1000 + allstatics.boxpnt), output);
		Assert.Equal(score + 1000 + allstatics.boxpnt, allstatics.score);
		Assert.Equal(0, gauge.alpha);
	}

	[Fact]
	public void AHoriPointUnderASlamPaysACoinAndScorePerTapUntilEmpty()
	{
		player p = Start(28);
		Dashes(23);
		var hori = Host.FindAll<horicoinact>().Single(h => h.gameObject.activeInHierarchy);
		Assert.Equal(hori.transform.position.x, p.transform.position.x, 3);
		while (!allstatics.dmove) Example.Frame();
		Example.Run(0.1f);
		int coins = (int)allstatics.cggnum, zancoin = allstatics.zancoin;
		float score = allstatics.score;
		Assert.InRange(coins, 3, 10);
		Assert.Equal(1, Find<CanvasGroup>("horigauge").alpha);

		Assert.Contains("あたり", Do("dash"));
		Assert.Equal(zancoin + 1, allstatics.zancoin);
		Assert.Equal(score + 51, allstatics.score);
		for (int i = 0; i < 12; i++)
		{
			CrossPlatformInputManager.SetButtonDown("dash");
			Example.Run(2 / 60f);
		}
		Assert.Equal(zancoin + coins, allstatics.zancoin);
		Assert.Equal(score + 51 * coins, allstatics.score);
		Assert.Equal(hori.transform.position.x, p.transform.position.x, 3);
	}
}
