/*
 * Plays runs in the game scene: Start marks the tutorial as seen, launches with a fixed seed so
 * the generated floor, hazards and boxes come out the same on every run, opens a stage and waits
 * out its intro. Tests then drive the player with dash commands, waits and single frames, reading
 * the player's position, HUD lines and allstatics fields. Some loop on Example.Frame until a flag
 * changes, so they rely on the seed placing that object where the dashes reach it.
 */
using System;
using System.Linq;
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;
using Xunit;

/// <summary>A run in the game scene: seeded dashes and waits read through the HUD texts and the statics.</summary>
public class RunTests : Play
{
	/// <summary>Starts a run past the first run's tutorial.</summary>
	player Start(int seed, int stage = 0)
	{
		// Without this the first run shows the tutorial and holds the timer.
		PlayerPrefs.SetInt("tutorialed", 1);
		Launch(seed);
		// The three-second wait covers the stage intro, whose music starts only after it.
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
			// The expected height is read before each dash: one dash moves 0.32 both across and up
			// from allstatics.posi.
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
		// 102 + 13 × 20 + 6 × (0 + 1 + … + 12) = 102 + 260 + 468 = 830, after which the chain
		// resets and accel rises to 1.1.
		Assert.Contains("score: 00000830", output);
		Assert.Contains("chain: 0", output);
		Assert.Contains("accel: x1.1", output);

		// Thirty seconds empty the timer: the player is removed and a single batankyu sprite is
		// left.
		output = Do("wait 30");
		Assert.Contains("time: 00.00s", output);
		Assert.Empty(Host.FindAll<player>());
		Assert.Single(Host.FindAll<SpriteRenderer>(), s => s.gameObject.name == "batankyu(Clone)");
	}

	[Fact]
	public void TheFirstRunWaitsForTheTutorialToCloseAndLaterRunsHaveNone()
	{
		// No tutorialed key, so this is a first run.
		Launch(2);
		string output = Do("stage0", "wait 3");
		Assert.Contains("tutorialtext: tap", output);
		// The timer doesn't count down while the tutorial is open.
		Assert.DoesNotContain("time: 14", output);
		output = Do("next", "next", "next", "next", "wait 3");
		Assert.Contains("tutorialtext: next", output);
		Assert.False(Find<tutorialsys>("tutorial(Clone)").gameObject.activeInHierarchy);
		Assert.True(allstatics.timer < 15);

		// The same save now counts as tutorialed, so the second run has no tutorial.
		Launch(2);
		Do("stage0", "wait 3");
		Assert.Empty(Host.FindAll<tutorialsys>());
	}

	[Fact]
	public void ABoxOpensWhileStoodOnAndGivesAnItemOfTheStageAndPoints()
	{
		// Seed 172 places a box under the ninth dash.
		player p = Start(172);
		Dashes(9);
		var box = Host.FindAll<boxact>().Single();
		Assert.Equal(box.transform.position.x, p.transform.position.x, 3);
		var gauge = Find<CanvasGroup>("horigauge");
		Do("wait 0.2");
		// Standing on the box shows the gauge and starts filling its bar.
		Assert.Equal(1, gauge.alpha);
		Assert.True(Find<RectTransform>("horibar").offsetMax.x > 0);
		float score = allstatics.score;

		// Six half-second waits give the box time to open.
		string output = string.Concat(Enumerable.Range(0, 6).Select(i => Do("wait 0.5")));
		int item = Array.FindIndex(allstatics.karibox, k => k > 0);
		Assert.Equal(1, allstatics.karibox.Sum());
		// The item must be one of those the stage can give.
		Assert.Contains(item, new[] { 0, 1, 2, 3, 4, 5, 6, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 48, 49, 50, 51, 52, 67, 68, 69, 79, 80, 81, 82, 83, 84, 85 });
		// The popup and the score both add 1000 plus allstatics.boxpnt.
		Assert.Contains("takara(Clone): +" + (1000 + allstatics.boxpnt), output);
		Assert.Equal(score + 1000 + allstatics.boxpnt, allstatics.score);
		Assert.Equal(0, gauge.alpha);
	}

	[Fact]
	public void AHoriPointUnderASlamPaysACoinAndScorePerTapUntilEmpty()
	{
		// Seed 21 places an active hori point under the twenty-third dash.
		player p = Start(21);
		Dashes(23);
		var hori = Host.FindAll<horicoinact>().Single(h => h.gameObject.activeInHierarchy);
		Assert.Equal(hori.transform.position.x, p.transform.position.x, 3);
		while (!allstatics.dmove) Example.Frame();
		Example.Run(0.1f);
		// cggnum is how many coins this point holds, expected between 3 and 10.
		int coins = (int)allstatics.cggnum, zancoin = allstatics.zancoin;
		float score = allstatics.score;
		Assert.InRange(coins, 3, 10);
		Assert.Equal(1, Find<CanvasGroup>("horigauge").alpha);

		// Each tap pays one coin and 51 points.
		Assert.Contains("あたり", Do("dash"));
		Assert.Equal(zancoin + 1, allstatics.zancoin);
		Assert.Equal(score + 51, allstatics.score);
		// Thirteen taps in all exceed the at most 10 coins, so the totals prove payment stops at
		// cggnum and the player stays put.
		for (int i = 0; i < 12; i++)
		{
			CrossPlatformInputManager.SetButtonDown("dash");
			Example.Run(2 / 60f);
		}
		Assert.Equal(zancoin + coins, allstatics.zancoin);
		Assert.Equal(score + 51 * coins, allstatics.score);
		Assert.Equal(hori.transform.position.x, p.transform.position.x, 3);
	}

	[Fact]
	public void StopHoldsTheRunUntilResumeAndTheBackgroundPausesWhileTimeIsLeft()
	{
		player p = Start(2);
		Dashes(3);
		// stop freezes time and the timer, prints no time lines and drops the music to 0.2.
		Do("stop");
		float timer = allstatics.timer;
		string output = Do("wait 2");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(timer, allstatics.timer);
		Assert.DoesNotContain("time:", output);
		Assert.Equal(0.2f, Find<AudioSource>("mainBGM").volume);
		Assert.Contains("time:", Do("resume", "wait 1"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1f, Find<AudioSource>("mainBGM").volume);

		// Going to the background pauses while time is left, and coming back keeps the pause until
		// resume.
		Assert.Contains("バックグランドに移行したよ", Do("background"));
		Assert.Equal(0, Time.timeScale);
		Do("foreground", "wait 1");
		Assert.Equal(0, Time.timeScale);
		Do("resume");
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TheStageMusicStartsAfterTheIntroAndTheSoundsPlay()
	{
		PlayerPrefs.SetInt("tutorialed", 1);
		Launch(2);
		Do("stage0", "wait 1.5");
		var bgm = Find<AudioSource>("mainBGM");
		// At 1.5 s the intro is still running and the stage music has not started.
		Assert.False(bgm.isPlaying);
		Do("wait 2");
		Assert.True(bgm.isPlaying);
		Assert.Equal("stage0", bgm.clip.name);
		Assert.Equal(1f, bgm.volume);

		var button = Find<AudioSource>("buttonSE");
		Do("sed", "se");
		Assert.Equal(2, button.shots.Count);
		// The dash sound's volume is 1 + semax, so 0.5 gives 1.5.
		allstatics.semax = 0.5f;
		Do("dash");
		Assert.Equal(1.5f, Find<AudioSource>("dashSE").volume);
		Assert.Single(Find<AudioSource>("dashSE").shots);
		var clip = Make.Clip("jingle");
		// SoundManager.Play plays the clip once on its own source.
		SoundManager.Play(clip);
		Assert.Equal(clip, Find<AudioSource>("SoundManager").shots.Single());
	}

	[Fact]
	public void DashingUnderTheFallingCeilingIsCrushed()
	{
		Start(7);
		Dashes(10);
		var ceiling = Find<tenjyoact>("tenjyo");
		while (ceiling.fallact != 0) Example.Frame();
		while (ceiling.fallact != 1) Example.Frame();
		string output = Do("dash");
		Assert.Contains("time: 00.00s", output);
		Assert.Contains("chain: 0", output);
		Assert.Empty(Host.FindAll<player>());
	}

	[Fact]
	public void EveryTenthComboAddsTimeRaisedByCur()
	{
		// A saved ste2 of 10 raises the bonus that every tenth combo adds to the timer to 0.6 s.
		PlayerPrefs.SetFloat("ste2", 10);
		PlayerPrefs.Save();
		Start(2);
		Dashes(9);
		float timer = allstatics.timer;
		Assert.Contains("ccc: \\n+0.6s", Do("dash"));
		Assert.Equal(timer + 0.6f - 17 / 60f, allstatics.timer, 3);
	}

	[Fact]
	public void TilesLeavingTheDestroyAreaGoBackToThePoolAndAreReused()
	{
		player p = Start(3);
		// After 40 dashes the player is past 30 tiles, yet only 11 to 24 floor objects exist and
		// some are inactive in the pool.
		Dashes(40);
		var floors = Host.FindAll<moveact>().ToList();
		Assert.True(p.transform.position.x > 0.32f * 30);
		Assert.InRange(floors.Count, 11, 24);
		Assert.Contains(floors, f => !f.gameObject.activeInHierarchy);
	}

	[Theory]
	[InlineData(1, "REMsleep Reacter", "flont1_")]
	[InlineData(2, "FFF Core-Unit", "press")]
	[InlineData(3, "Crystal Deadline", "fallingturara")]
	public void EachStageKeepsItsOwnTilesHazardsAndScenery(int stage, string title, string piece)
	{
		// Each saved high score unlocks the next stage, so stages 1 to 3 can be started.
		PlayerPrefs.SetFloat("hscr_0", 1000);
		PlayerPrefs.SetFloat("hscr_1", 2000);
		PlayerPrefs.SetFloat("hscr_2", 3000);
		PlayerPrefs.Save();
		player p = Start(2, stage);
		Assert.Empty(p.flonts);
		// area2_part is active only on stage 2.
		Assert.Equal(stage == 2, Find<Transform>("area2_part").gameObject.activeInHierarchy);
		string output = Do("wait 0.1");
		for (int i = 0; i < 25; i++) output += Do("dash");
		Assert.Equal(title, Find<stagename>("stagename").stgname.text);
		Assert.Equal("stage" + stage, Find<AudioSource>("mainBGM").clip.name);
		var pieces = Host.FindAll<Transform>().Where(t => t.gameObject.name.EndsWith("(Clone)")).Select(t => t.gameObject.name).ToList();
		Assert.Contains(pieces, n => n.StartsWith(piece));
		// Floor and ceiling clones carry the stage number before "(", and scenery children carry
		// it before "_".
		Assert.All(pieces.Where(n => n.StartsWith("floor") || n.StartsWith("ceil")), n => Assert.Contains(stage + "(", n));
		Assert.All(p.flss.transform.Cast<Transform>().Concat(p.blss.transform.Cast<Transform>()), t => Assert.Contains(stage + "_", t.gameObject.name));
	}
}
