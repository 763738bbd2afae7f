using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class EndTests : Play
{
	/// <summary>Starts a run on stage 0 with the continue offer set or not, and dashes three times.</summary>
	string Run(bool awaker)
	{
		PlayerPrefs.SetInt("tutorialed", 1);
		Launch(2);
		Do("stage0", "wait 1");
		allstatics.awaker = awaker;
		return Do("wait 2", "dash", "dash", "dash");
	}

	/// <summary>Plays until the timer runs out: the offer opens or the run is over.</summary>
	string End()
	{
		for (int i = 0; i < 3600 && allstatics.timer > 0; i++) Example.Frame();
		return Do("wait 0.1");
	}

	static Animator Clip(string name) { return Find<Animator>(name); }

	[Fact]
	public void AnEndedRunSavesAndReportsItsBests()
	{
		PlayerPrefs.SetInt("pnum", 4);
		PlayerPrefs.SetInt("arts7", 1);
		PlayerPrefs.Save();
		Run(false);
		allstatics.karibox[7] = 2;
		allstatics.zancoin = 12;
		int coin = allstatics.coin;
		string output = End();
		int score = (int)Mathf.Round(allstatics.score);
		Assert.True(score > 0);
		Assert.True(Clip("pause").GetBool("over"));
		Assert.Equal(score, PlayerPrefs.GetFloat("hscr_0"));
		Assert.Equal(allstatics.takasa, PlayerPrefs.GetFloat("distance_0"));
		Assert.Equal(allstatics.accel, PlayerPrefs.GetFloat("level_0"));
		Assert.Equal(coin + 12, PlayerPrefs.GetInt("coin"));
		Assert.Equal(5, PlayerPrefs.GetInt("pnum"));
		Assert.Equal(Mathf.FloorToInt(allstatics.takasa), PlayerPrefs.GetInt("alldis"));
		Assert.Equal(3, PlayerPrefs.GetInt("arts7"));
		Assert.Equal(2, PlayerPrefs.GetInt("pagn"));
		Assert.Contains("Analytics: gameOver_area:0 {score=" + score + ", distance=" + Mathf.FloorToInt(allstatics.takasa), output);
		Assert.Contains("ReportScore: " + ruinsrun_leader.leaderboard_hiscorearea000 + " " + score, output);
		Assert.Contains("ReportScore: " + ruinsrun_leader.leaderboard_distancearea000 + " ", output);
		Assert.Contains("ReportScore: " + ruinsrun_leader.leaderboard_levelarea000 + " ", output);
		Assert.Contains("Banner shown", output);
		Assert.Equal(1, output.Split("Analytics:").Length - 1);
		Assert.Equal(1, Find<Transform>("items").childCount - 1);
		Do("wait 2");
		Assert.False(Find<Transform>("nashi").gameObject.activeInHierarchy);
	}

	[Fact]
	public void WorseRunKeepsTheBestsAndListsNoItem()
	{
		PlayerPrefs.SetFloat("hscr_0", 99999);
		PlayerPrefs.SetFloat("distance_0", 999);
		PlayerPrefs.SetFloat("level_0", 99);
		PlayerPrefs.Save();
		Run(false);
		string output = End();
		Assert.Contains("Analytics: gameOver_area:0", output);
		Assert.DoesNotContain("ReportScore", output);
		Assert.Equal(99999, PlayerPrefs.GetFloat("hscr_0"));
		Assert.Equal(99, PlayerPrefs.GetFloat("level_0"));
		Do("wait 2");
		Assert.True(Find<Transform>("nashi").gameObject.activeInHierarchy);
		Assert.Equal(0, Host.FindAll<Transform>().Count(t => t.name == "newrecord(Clone)"));
	}

	[Fact]
	public void TheOffersFinishedAdRefillsTheTimerAndPlayGoesOn()
	{
		Run(true);
		End();
		Assert.Equal(0, Time.timeScale);
		Assert.True(Clip("pause").GetBool("awake"));
		Assert.True(Find<AudioSource>("awakeBGM").isPlaying);
		Assert.Contains("time: charge..", Do("ads"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(3, adsact.kokoku);
		Assert.InRange(allstatics.timer, 0.1f, 14f);
		for (int i = 0; i < 300 && adsact.kokoku == 3; i++) Example.Frame();
		Assert.Equal(15, allstatics.timer);
		Assert.False(allstatics.awaker);
		float distance = allstatics.takasa;
		Do("dash");
		Assert.True(allstatics.takasa > distance);
		Assert.False(Clip("pause").GetBool("over"));
		Assert.Equal(0, PlayerPrefs.GetInt("pnum"));
	}

	[Fact]
	public void TheOffersFailedAdOrDecliningEndsTheRun()
	{
		Run(true);
		End();
		Advertisement.nextResult = ShowResult.Failed;
		Assert.Contains("time: error", Do("ads", "wait 1"));
		Assert.Equal(1, adsact.kokoku);
		Assert.True(Clip("pause").GetBool("over"));
		Assert.Equal(1, PlayerPrefs.GetInt("pnum"));
		Assert.Empty(Host.FindAll<player>());

		Run(true);
		End();
		Assert.Contains("Analytics: gameOver_area:0", Do("ads_close", "wait 1"));
		Assert.True(Clip("pause").GetBool("delete"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(2, PlayerPrefs.GetInt("pnum"));
	}

	[Fact]
	public void TheTallyCountsUpMarksANewRecordOnceAndTwoClicksShowTheEnd()
	{
		PlayerPrefs.SetFloat("hscr_0", 50);
		PlayerPrefs.SetFloat("distance_0", 999);
		PlayerPrefs.Save();
		Run(false);
		allstatics.zancoin = 300;
		End();
		Assert.Contains("resultscore: 00000000", Do("wait 1.2"));
		string output = Do("wait 1");
		Assert.Contains("resultscore: " + allstatics.score.ToString("00000000"), output);
		Assert.Contains("newrecord(Clone): NEW", output);
		Assert.Equal(1, Find<Transform>("resultscore").childCount);
		Assert.Equal(0, Find<Transform>("resultdistance").childCount);
		var tick = Find<AudioSource>("tickSE");
		Assert.True(tick.shots.Count > 2);
		Assert.DoesNotContain("getcoins: :300", output);

		Host.SetMouse(true);
		Example.Frame();
		Assert.Equal(1.5f, Clip("scores").speed);
		Assert.Equal(1.5f, Clip("coinresult").speed);
		output = Do("click", "click");
		Assert.Contains("getcoins: :300", output);
		Assert.Contains("resultcoins: " + allstatics.coin + " + 300", output);
		Assert.Equal(allstatics.accel.ToString("0.0"), Find<UnityEngine.UI.Text>("resultlevel").text);
		int shots = tick.shots.Count;
		Do("wait 2");
		Assert.Equal(shots, tick.shots.Count);
		Assert.True(Clip("scores").GetBool("skip"));

		// Shown again, the results count up afresh instead of skipping to the old totals.
		var panel = Find<scoreanim>("scores").gameObject;
		panel.SetActive(false);
		panel.SetActive(true);
		output = Do("wait 0.1");
		Assert.Contains("resultscore: 00000000", output);
		Assert.Contains("getcoins: :000", output);

		// A record run skipped before the count passes the old best still gets its mark.
		Run(false);
		End();
		allstatics.hiscore = allstatics.score - 1;
		Assert.Contains("resultscore: " + allstatics.score.ToString("00000000"), Do("wait 1", "click", "click", "wait 1"));
		Assert.Equal(1, Find<Transform>("resultscore").childCount);
	}

	[Fact]
	public void RetryOrMenuAskFirstWhileTimeIsLeft()
	{
		Run(false);
		allstatics.word = 1;
		string output = Do("stop", "retry");
		Assert.Contains("questiontext: リトライしますか？", output);
		Assert.True(Clip("question").GetBool("open"));
		Do("no", "wait 2");
		Assert.False(Clip("question").GetBool("open"));
		Assert.Equal("game", Application.loadedLevelName);
		allstatics.word = 2;
		Assert.Contains("questiontext: Back to the menu?", Do("menu"));
		output = Do("ok", "wait 1");
		Assert.Contains("scene: menu", output);
		Assert.Equal(1, Time.timeScale);

		Run(false);
		End();
		Assert.Contains("time: 15.00s", Do("retry", "wait 1"));
		Assert.Equal("game", Application.loadedLevelName);
		Assert.Equal(0, allstatics.score);
		Assert.Equal(15, allstatics.timer);
		Assert.Equal(1, PlayerPrefs.GetInt("pnum"));
		Assert.False(Clip("pause").GetBool("over"));
		Do("wait 2", "dash");
		Assert.True(allstatics.takasa > 0);
	}

	[Fact]
	public void TweetInPlaySharesTheDepthAndInEnglishTheRun()
	{
		Run(false);
		allstatics.word = 1;
		Assert.Contains("Share: エリア深度:000 #ルインズラン", Do("tweet", "wait 1"));
		allstatics.word = 2;
		string output = Do("tweet", "wait 1");
		Assert.Contains("Share: areadepth:000…" + Mathf.Round(allstatics.score) + "point!" + allstatics.accel.ToString("0.0") + "lv\n"
			+ Mathf.FloorToInt(allstatics.takasa) + " \n#RuinsRun", output);
		Assert.Contains("image.png]", output);
	}

	[Fact]
	public void SceneryScrollsJumpsAheadGlowsAndDropsLightsWhenLight()
	{
		PlayerPrefs.SetInt("tutorialed", 1);
		Launch(2);
		Do("stage0");
		allstatics.karui = 1;
		Do("wait 1");
		Assert.DoesNotContain(Host.FindAll<Light>(), l => l.gameObject.name == "walllight");
		Assert.Equal("plain", Find<SpriteRenderer>("walllight").material.name);
		var moon = Find<Transform>("moon0");
		float x = moon.position.x;
		Do("wait 2", "dash", "dash", "dash");
		Assert.InRange(Find<Transform>("pillar").position.x - Find<Transform>("player").position.x, 3f, 3.2f);
		Assert.Equal(3, Find<Transform>("wallsup").childCount);
		Assert.Equal(3, Find<Transform>("wallsdown").childCount);
		Assert.Contains(Host.FindAll<spriteanim>(), r => r.gameObject.activeInHierarchy);
		Assert.True(Find<Light>("torch").intensity > 1);
		Do("wait 3");
		Assert.DoesNotContain(Host.FindAll<spriteanim>(), r => r.gameObject.activeInHierarchy);
		Assert.True(moon.position.x > x);
		Assert.StartsWith("fps:", Find<UnityEngine.UI.Text>("fps").text);
	}

	[Fact]
	public void LookAt2DWithForwardUpPointsUpAtTheTarget()
	{
		Launch();
		var self = new GameObject("self").transform;
		var target = new GameObject("target").transform;
		target.position = new Vector3(0, 3, 0);
		self.LookAt2D(target, Vector2.up);
		Assert.Equal(0f, self.rotation.eulerAngles.z, 3);
		target.position = new Vector3(2, 0, 0);
		self.LookAt2D(target, Vector2.up);
		Assert.Equal(270f, self.rotation.eulerAngles.z, 3);
	}
}
