/*
 * Checks the title flow: a once-a-day login bonus, and stage buttons that either load the game
 * scene or, while the needed score is missing, show how to unlock the stage.
 */
using System;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class TitleTests : Play
{
	[Fact]
	public void FirstStartOfTheDayGivesTheLoginBonusOnce()
	{
		PlayerPrefs.SetInt("coin", 100);
		PlayerPrefs.Save();
		string first = Launch();
		int bonus = PlayerPrefs.GetInt("coin") - 100;
		// The bonus is random within 5 to 19 coins.
		Assert.InRange(bonus, 5, 19);
		Assert.Contains("logintext: " + bonus + "コインGET!", first);
		Assert.Equal(DateTime.Today.ToString(), PlayerPrefs.GetString("login"));

		// A second start on the same day pays nothing and creates no loginbounus object.
		string second = Launch();
		Example.Frame();
		Assert.Equal(100 + bonus, PlayerPrefs.GetInt("coin"));
		Assert.DoesNotContain("GET!", second);
		Assert.Empty(Host.FindAll<loginbounus>());
	}

	[Fact]
	public void StageZeroLoadsTheGameAndDropsTheBanner()
	{
		Launch();
		BannerView banner = Host.FindAll<AdMobManger>().Single().bannerView;
		string output = Do("stage0", "wait 1");
		Assert.Equal(0, allstatics.diff);
		// Loading the game destroys the banner.
		Assert.True(banner.destroyed);
		Assert.Contains("scene: game", output);
		Assert.Equal("game", Application.loadedLevelName);
	}

	[Fact]
	public void LockedStageShowsHowToUnlockUntilItsScoreIsReached()
	{
		Launch();
		string output = Do("stage1", "wait 1");
		Assert.Contains("tarimasen(Clone): How to unlock\\narea000 1000scr", output);
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.Contains("tarimasen(Clone) removed", Do("buyquit"));

		// A stage-0 high score of 1000 meets the requirement shown for stage 1.
		PlayerPrefs.SetFloat("hscr_0", 1000);
		Launch();
		Do("stage1", "wait 1");
		Assert.Equal(1, allstatics.diff);
		Assert.Equal("game", Application.loadedLevelName);
	}
}
