// Builds the end-of-run part of the "game" scene: pause, continue offer, game over, result tally,
// retry and menu, and the share button.
using System.Reflection;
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
		saver.gameObject.AddComponent<artsDatabase>().arts = Make.Items();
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

		Scenery(hud);

		// The game-over clip: OverSE, then ActiveScore, then the tally starts (faster while held).
		float t = 0;
		Example.EveryFrame(() =>
		{
			if (!clip.GetBool("over") || t > 1.5f) return;
			float was = t;
			t += clip.speed * Time.deltaTime;
			if (was < 0.5f && t >= 0.5f) pause.SendMessage("OverSE");
			if (was < 1f && t >= 1f) pause.SendMessage("ActiveScore");
			if (t > 1.5f)
			{
				scores.SendMessage("AnimationStart");
				coins.SendMessage("AnimationStart");
			}
		});
	}

	/// <summary>Scenery and effects that stand in the scene rather than come from the player's prefabs.</summary>
	static void Scenery(Transform hud)
	{
		var far = Make.Comp<backscroller>("farback");
		far.gameObject.AddComponent<SpriteRenderer>().sprite = Make.Sprite("farback", 6.4f, 3.6f);
		Field(far, "xspped", 0.5f);
		far.ylock = true;
		var moon = Make.Obj("moons");
		for (int i = 0; i < 3; i++)
		{
			var m = Make.Comp<moonscreenManager>("moon" + i, moon.transform);
			m.gameObject.AddComponent<SpriteRenderer>().sprite = Make.Sprite("moon", 2.4f, 1f);
			m.transform.position = new Vector3(2.4f * (i - 1), 1f, 10);
			m.speed = 0.5f;
		}
		var pillar = Make.Comp<posichanger>("pillar");
		pillar.gameObject.AddComponent<SpriteRenderer>().sprite = Make.Sprite("pillar", 0.32f, 3.2f);
		pillar.genkai = -0.9f;
		pillar.kaisi = 3.2f;

		// Torches flicker and pulse; the wall light goes and the material swaps when karui is 1.
		var torch = Make.Comp<imageact>("torch");
		torch.spr = Make.Many(2, i => Make.Comp<SpriteRenderer>("torchglow" + i, torch.transform));
		var glow = torch.gameObject.AddComponent<lightanim>();
		glow.spr = torch.spr[0];
		glow.hikari = torch.gameObject.AddComponent<Light>();
		glow.lmin = 1;
		glow.lmax = 3;
		glow.waittime = 0.5f;
		var wall = Make.Comp<light_removwe>("walllight");
		wall.gameObject.AddComponent<Light>();
		wall.gameObject.AddComponent<SpriteRenderer>();
		var mat = wall.gameObject.AddComponent<mtrlchanger>();
		mat.lgt = new Material { name = "lit" };
		mat.nrm = new Material { name = "plain" };

		// Background walls laid on each dash just past the view's right edge.
		var walls = Make.Comp<generator>("wallgenerator", GameObject.FindGameObjectWithTag("MainCamera").transform);
		walls.transform.localPosition = new Vector3(2.88f, 0, 10);
		walls.ten = WallUp();
		walls.zim = WallDown();
		walls.ts = Make.Obj("wallsup");
		walls.ts.transform.position = new Vector3(0, 1.6f);
		walls.zs = Make.Obj("wallsdown");

		// HUD decorations.
		var tap = Make.Comp<uiimgact>("tapicon", hud);
		tap.gameObject.AddComponent<Image>();
		tap.sss = Make.Many(2, i => Make.Sprite("tap" + i));
		tap.counter = 1;
		tap.waittime = 0.5f;
		tap.gameObject.AddComponent<CanvasGroup>();
		tap.gameObject.AddComponent<tapact>();
		Make.Comp<Image>("samplegauge", hud).gameObject.AddComponent<guagesample>();
		Make.Comp<fpsrecorder>("fpsrecorder", hud).tex = Make.Text("fps", hud);
		Make.Comp<button_downer>("dashicon", hud);
	}

	/// <summary>An upper wall: its look and flip follow the height band; a rune glows on it once, then goes back to the pool.</summary>
	static GameObject WallUp()
	{
		var up = Make.Comp<SpriteRenderer>("wallup").gameObject;
		var swap = up.AddComponent<back_swaper>();
		swap.ss = Make.Many(2, i => Make.Sprite("wallup" + i));
		swap.swpp = 10;
		up.AddComponent<back_fliper>().swpp = 10;
		var crack = Make.Comp<imgcelecter>("crack", up.transform);
		crack.gameObject.AddComponent<SpriteRenderer>();
		crack.sprs = Make.Many(3, i => Make.Sprite("crack" + i));
		crack.cmax = 3;
		var rune = Make.Comp<spriteanim>("wallrune");
		rune.gameObject.AddComponent<SpriteRenderer>();
		rune.sss = Make.Many(3, i => Make.Sprite("wallrune" + i));
		rune.counter = 2;
		rune.waittime = 0.2f;
		rune.dest = true;
		up.AddComponent<backgene>().runes = Make.Prefab(rune.gameObject);
		return Make.Prefab(up);
	}

	/// <summary>A lower wall: its look follows the height band, moss stays one time in five, a spark flickers and bursts.</summary>
	static GameObject WallDown()
	{
		var down = Make.Comp<SpriteRenderer>("walldown").gameObject;
		var swap = down.AddComponent<zimen_swaper>();
		swap.ss = Make.Many(2, i => Make.Sprite("walldown" + i));
		swap.swpp = 10;
		swap.pt = 30;
		down.AddComponent<zimen_act>().obj = Make.Obj("moss", down.transform);
		var spark = down.AddComponent<zimen_spark>();
		spark.spark = Make.Obj("spark", down.transform);
		spark.burst = Make.Obj("burst", down.transform);
		return Make.Prefab(down);
	}

	/// <summary>Sets a private inspector field, as the scene file would.</summary>
	static void Field(object target, string name, object value)
	{
		target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
	}
}
