// Builds the end-of-run part of the "game" scene: pause, continue offer, game over, result tally,
// retry and menu, and the share button.
using UnityEngine;
using UnityEngine.UI;

public static class GameEnd
{
	/// <summary>record_saver.ssss: score, distance and level boards of stages 0 to 2, then those of stage 3.</summary>
	public static readonly string[] Boards =
	{
		ruinsrun_leader.leaderboard_hiscorearea000, ruinsrun_leader.leaderboard_hiscorearea001, ruinsrun_leader.leaderboard_hiscorearea002,
		ruinsrun_leader.leaderboard_distancearea000, ruinsrun_leader.leaderboard_distancearea001, ruinsrun_leader.leaderboard_distancearea002,
		ruinsrun_leader.leaderboard_levelarea000, ruinsrun_leader.leaderboard_levelarea001, ruinsrun_leader.leaderboard_levelarea002,
		ruinsrun_leader.leaderboard_hiscorearea003, ruinsrun_leader.leaderboard_distancearea003, ruinsrun_leader.leaderboard_levearea003,
	};

	public static void Build(Transform hud)
	{
		var pause = Make.Comp<pausesys>("pause", hud);
		var clip = pause.gameObject.AddComponent<Animator>();
		pause.gameObject.AddComponent<AdMobManger>();
		pause.oversSE = Make.Source("overSE", pause.transform);
		pause.lgt = Make.Comp<Light>("overlight", pause.transform);
		pause.btns = Make.Many(3, i => Make.Comp<Button>(new[] { "retrybutton", "menubutton", "tweetbutton" }[i], pause.transform));
		Make.Comp<adsact>("adsbutton", pause.transform);
		Make.Comp<tweetsys>("share", hud);

		// The result panel: the tally, the items picked up, the coins of the run.
		var scores = Make.Comp<scoreanim>("scores", hud);
		pause.scores = scores.gameObject;
		scores.gameObject.AddComponent<Animator>();
		scores.sss = new[] { Make.Text("resultscore", scores.transform), Make.Text("resultdistance", scores.transform),
			Make.Text("resultlevel", scores.transform), Make.Text("resultcoins", scores.transform) };
		scores.scoreSE = Make.Source("tickSE", scores.transform);
		scores.newr = Make.Prefab(Make.Text("newrecord", null, "NEW").gameObject);
		scores.btns = new[] { scores.sss[0].gameObject, scores.sss[1].gameObject, scores.sss[2].gameObject };
		scores.gu = Make.Comp<Image>("guard", scores.transform);
		var coins = Make.Comp<coinanim>("coinresult", scores.transform);
		coins.sss = Make.Text("getcoins", coins.transform);
		coins.scoreSE = scores.scoreSE;
		var opening = scores.gameObject.AddComponent<openingsys>();
		opening.anni = coins.gameObject.AddComponent<Animator>();

		var saver = Make.Comp<record_saver>("saver", hud);
		pause.rsav = saver;
		saver.ssss = Boards;
		saver.gameObject.AddComponent<artsDatabase>().arts.AddRange(Make.Many(132, i => new Artifact("item" + i, i, "", 0, 1 + i % 3)));
		saver.cont = Make.Obj("items", scores.transform);
		saver.nashi = Make.Text("nashi", saver.cont.transform, "nashi").gameObject;
		var node = Make.Obj("itemnode");
		Make.Comp<Image>("img", node.transform);
		saver.node = Make.Prefab(node);

		// Retry and menu: with time left a question asks first; the fader loads the scene.
		var menu = Make.Comp<panelmover>("pausemenu", hud);
		menu.gameObject.AddComponent<Animator>();
		menu.onname = "stop";
		menu.offname = "resume";
		var question = Make.Comp<panelact>("question", menu.transform);
		question.gameObject.AddComponent<Animator>();
		question.texs = new[] { Make.Text("questiontext", question.transform) };
		question.ss = new[] { "メニューに戻りますか？", "リトライしますか？" };
		question.seng = new[] { "Back to the menu?", "Retry?" };
		var f = Make.Comp<fader>("fader", hud);
		f.gameObject.AddComponent<Animator>();
		f.btns = Make.Obj("stagebuttons", f.transform);
		f.sdt = Make.Obj("stage3button", f.btns.transform);
		f.lockicon = Make.Many(3, i => Make.Obj("lock" + (i + 1), f.btns.transform));
		f.stgback = Make.Many(3, i => Make.Comp<Image>("stageback" + (i + 1), f.btns.transform));
		f.unlockpt = MenuScene.UnlockScores;
		f.sss = MenuScene.StageNames;
		f.tarimasen = Make.Prefab(Make.Text("tarimasen").gameObject);
		f.adm = pause.GetComponent<AdMobManger>();

		// The game-over clip: OverSE, then ActiveScore, then the tally starts (faster while held).
		float t = 0;
		Example.EveryFrame(() =>
		{
			if (!clip.GetBool("over") || t > 1.5f) return;
			float was = t;
			t += clip.speed / 60f;
			if (was < 0.5f && t >= 0.5f) pause.SendMessage("OverSE");
			if (was < 1f && t >= 1f) pause.SendMessage("ActiveScore");
			if (t > 1.5f)
			{
				scores.SendMessage("AnimationStart");
				coins.SendMessage("AnimationStart");
			}
		});
	}
}
