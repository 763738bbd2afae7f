// Builds the "menu" scene from the real scripts, their inspector fields wired as they need.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;

/// <summary>
/// Builds the menu scene in a fixed order: camera, system scripts and canvas, then the stage
/// select, the music and button sound, and then each panel. The music and the button-sound source
/// are created before the panels that take them. StageNames and UnlockScores are also handed to the
/// game scene's fader in GameEnd, so both faders see the same three stages.
/// </summary>
public static class MenuScene
{
	/// <summary>
	/// Goes to fader.sss and is paired by index with UnlockScores. Its three entries match the
	/// three lock icons and stage backs made beside it.
	/// </summary>
	public static readonly string[] StageNames = { "area000", "area001", "area002" };
	public static readonly float[] UnlockScores = { 1000, 2000, 3000 };
	/// <summary>acvDataBase.ach: the save key each achievement reads and its goal; the level keys sit at 12 to 14 and 22.</summary>
	public static readonly string[] AchievementKeys = { "pnum", "pnum", "pnum", "alldis", "alldis", "alldis",
		"hscr_0", "hscr_1", "hscr_2", "distance_0", "distance_1", "distance_2", "level_0", "level_1", "level_2",
		"pagn", "pagn", "pagn", "coin", "coin", "hscr_3", "distance_3", "level_3", "pnum", "alldis", "coin", "pagn" };
	/// <summary>
	/// There are 27 goals, matched by index to the 27 AchievementKeys; BuildAchievements reads both
	/// arrays for i from 0 to 26, so the two must keep the same length and order. For example,
	/// index 6 pairs "hscr_0" with 1000.
	/// </summary>
	public static readonly int[] AchievementGoals = { 1, 10, 50, 100, 1000, 10000, 1000, 2000, 3000, 100, 100, 100,
		5, 5, 5, 1, 3, 5, 100, 500, 1000, 100, 5, 100, 50000, 1000, 10 };
	/// <summary>
	/// Keyed by the part of an achievement key before '_': entry [0] is the English wording and [1]
	/// the Japanese. A key whose prefix is missing here makes the lookup in BuildAchievements throw
	/// KeyNotFoundException.
	/// </summary>
	static readonly Dictionary<string, string[]> Says = new Dictionary<string, string[]> {
		{ "pnum", new[] { "plays", "プレイかいすう" } }, { "alldis", new[] { "total distance", "そうきょり" } },
		{ "pagn", new[] { "items in one run", "いちどにひろったアイテム" } }, { "coin", new[] { "coins", "コイン" } },
		{ "hscr", new[] { "best score", "ハイスコア" } }, { "distance", new[] { "best distance", "さいちょうきょり" } },
		{ "level", new[] { "best level", "さいこうレベル" } } };
	/// <summary>
	/// The seven titles are matched by index to TrackAreas, and BuildSoundTest reads exactly seven
	/// of each.
	/// </summary>
	static readonly string[] Tracks = { "メニュー", "エリア000", "エリア001", "エリア002", "エリア003", "ゲームオーバー", "かくせい" };
	static readonly string[] TrackAreas = { "title", "area000", "area001", "area002", "area003", "result", "awake" };

	public static void Build()
	{
		var cam = Make.Comp<Camera>("Main Camera", null, "MainCamera");
		var system = Make.Obj("system");
		system.AddComponent<record_getter>();
		system.AddComponent<staticreseter>();
		system.AddComponent<gamecentersys>();
		system.AddComponent<tweetsys>();
		var canvas = Make.Obj("canvas").transform;

		var login = Make.Comp<loginbounus>("loginbonus", canvas);
		login.gameObject.AddComponent<Animator>();
		login.uoo = Make.Text("logintext", login.transform);

		Make.Comp<cointex>("coins", canvas).ctex = Make.Text("cointext", canvas);
		var records = Make.Comp<hiscoretex>("records", canvas);
		records.sss = new[] { Make.Text("hiscore", canvas), Make.Text("hidistance", canvas), Make.Text("hilevel", canvas) };

		var backs = Make.Comp<backselecter>("backs");
		// Four stage backgrounds feed only three renderers; the lengths differ by one.
		backs.stespr = Make.Many(4, i => Make.Sprite("stageback" + i, 6.4f, 3.6f));
		backs.rends = Make.Many(3, i => Make.Comp<SpriteRenderer>("back" + i, backs.transform));

		BuildStageSelect(canvas);

		var bgm = Make.Comp<bgm_taminal>("bgm");
		bgm.mainBGM = Make.Source("mainBGM", bgm.transform);
		bgm.bgms = Make.Many(2, i => Make.Source("bgms" + i, bgm.transform));
		bgm.ados = Make.Many(4, i => Make.Clip("stage" + i));
		bgm.kakusei = Make.Clip("kakusei");
		bgm.waittime = 1f;
		var se = Make.Source("buttonSE");
		se.gameObject.AddComponent<se_contollrer>();
		Make.Comp<se_taminal>("se").buttonSE = se;

		BuildTitle(canvas);
		BuildSettings(canvas);
		BuildStatus(canvas);
		BuildAchievements(canvas, se);
		BuildItemBook(canvas, se);
		BuildSoundTest(canvas, bgm);
		Panel("deletepanel", canvas, "del", "del_close").AddComponent<deletesys>().te = Make.Text("deletetext", canvas);
		BuildShop(canvas);
	}

	static void BuildStageSelect(Transform canvas)
	{
		var f = Make.Comp<fader>("fader", canvas);
		f.gameObject.AddComponent<Animator>();
		f.panel = Make.Obj("fadepanel", canvas);
		f.btns = Make.Obj("stagebuttons", canvas);
		f.sdt = Make.Obj("stage3button", f.btns.transform);
		f.lockicon = Make.Many(3, i => Make.Obj("lock" + (i + 1), f.btns.transform));
		f.stgback = Make.Many(3, i => Make.Comp<Image>("stageback" + (i + 1), f.btns.transform));
		// Every stage back starts darkened to 0.3 grey at full alpha.
		foreach (var img in f.stgback) img.color = new Color(0.3f, 0.3f, 0.3f, 1);
		f.unlockpt = UnlockScores;
		f.sss = StageNames;
		var popup = Make.Text("tarimasen");
		popup.gameObject.AddComponent<breaktarimasen>();
		f.tarimasen = Make.Prefab(popup.gameObject);
		// Here the fader gets its own AdMobManger object, while the game scene's fader borrows the
		// one on the pause object.
		f.adm = Make.Comp<AdMobManger>("admob");
	}

	/// <summary>The title's blinking tap icon and text, the pressed-down start button and the fps counter.</summary>
	static void BuildTitle(Transform canvas)
	{
		var icon = Make.Comp<Image>("tapicon", canvas);
		var blink = icon.gameObject.AddComponent<uiimgact>();
		blink.sss = Make.Many(2, i => Make.Sprite("tapicon" + i));
		blink.counter = 1;
		blink.waittime = 0.5f;
		Make.Text("taptext", canvas, "TAP").gameObject.AddComponent<CanvasGroup>().gameObject.AddComponent<tapact>();
		// imgact is a plain object, not a component, so nothing would call it; EveryFrame calls
		// its Main once per frame.
		var glow = new imgact(1f, 0.3f, 0.5f, Make.Comp<Image>("titleglow", canvas));
		Example.EveryFrame(glow.Main);
		Make.Comp<button_downer>("startbutton", canvas);
		Make.Comp<fpsrecorder>("fpsmeter", canvas).tex = Make.Text("fps", canvas);
	}

	static void BuildSettings(Transform canvas)
	{
		var set = Make.Comp<setting_sys>("settings", canvas);
		var panel = set.gameObject.AddComponent<Animator>();
		set.canvasObject = canvas.gameObject;
		set.lang = Make.Text("language", set.transform);
		set.qqq = Make.Text("quality", set.transform);
		set.BGMer = Make.Comp<Slider>("bgmslider", set.transform);
		set.SEer = Make.Comp<Slider>("seslider", set.transform);
		set.QUAer = Make.Comp<Slider>("qualityslider", set.transform);
		set.tuton = Make.Tutorial();
		var credit = Make.Text("credit", null, "credit\nprogram, art and sound: the makers");
		credit.gameObject.AddComponent<object_notactiver>().kore = credit.gameObject;
		set.cre = Make.Prefab(credit.gameObject);

		// The clips' events: the settings panel's open/close clip (half a second) and the credit roll
		// (three seconds, then hidden).
		bool open = false;
		// -1 means no clip is running; any value of 0 or more counts the frames left before
		// AnimationFinish.
		int finish = -1;
		Example.EveryFrame(() =>
		{
			// This fires only when the animator's "open" flag differs from the last state seen, so
			// holding the flag steady sends no further events.
			if (panel.GetBool("open") != open)
			{
				open = !open;
				set.SendMessage("AnimationStart");
				// Trace: the flag flips in frame F, and the check below already takes 30 to 29 in
				// that frame. In frame F+30 the value 0 reaches the check and AnimationFinish is
				// sent, leaving -1. That is half a second at 60 frames per second. If the flag
				// flips again before then, the count restarts, so the first clip never sends its
				// finish.
				finish = 30;
			}
			if (finish >= 0 && finish-- == 0) set.SendMessage("AnimationFinish");
		});
		// Applies to every active object_notactiver in this scene, not only the credit roll. After
		// skips objects that also carry tutorialsys, so the tutorial is hidden by its own clip
		// events instead.
		Make.After<object_notactiver>(3f, "Animationfinish");
	}

	static void BuildStatus(Transform canvas)
	{
		string[] stats = { "agi", "eng", "cur", "luc" };
		var st = Make.Comp<statussys>("status", canvas);
		st.steflv = Make.Text("stetext", st.transform);
		st.nedan = Make.Text("price", st.transform);
		// A stat button picks its stat and asks to buy it in the same frame.
		st.btns = Make.Many(4, i => Make.Obj(stats[i], st.transform));
		// On click, Raise calls SetButtonUp for the stat's own name first and then for "ste".
		st.btlc = Make.Many(4, i => Raise(st.btns[i].AddComponent<Button>(), stats[i], "ste"));
		st.stene = Make.Many(4, i => Make.Text(stats[i] + "price", st.btns[i].transform));
		st.guage = Make.Many(4, i => (RectTransform)Make.Obj(stats[i] + "gauge", st.transform).transform);
		st.capnl = Make.Obj("buypanel", st.transform);
		st.capnl.AddComponent<Animator>();
		// The buy button releases only "steup".
		st.buybtn = Raise(Make.Comp<Button>("steup", st.capnl.transform), "steup");
		var popup = Make.Text("notenough");
		var words = popup.gameObject.AddComponent<tarimasentext>();
		// s1 and s2 hold the same popup message, s1 in Japanese and s2 in English.
		words.s1 = "コインがたりません";
		words.s2 = "Not enough coins";
		popup.gameObject.AddComponent<breaktarimasen>();
		st.tarimasen = Make.Prefab(popup.gameObject);
	}

	static void BuildAchievements(Transform canvas, AudioSource se)
	{
		var gene = Make.Comp<achievegene>("achievements", canvas);
		var db = gene.gameObject.AddComponent<acvDataBase>();
		for (int i = 0; i < 27; i++)
		{
			string key = AchievementKeys[i];
			// Trace for i 7: the key is "hscr_1", its prefix "hscr" picks "best score", and the
			// area is " area001". That gives the English line "best score area001: 2000". For
			// "pnum" at i 0 there is no area, which gives "plays: 1".
			string[] say = Says[key.Split('_')[0]];
			string area = key.Contains("_") ? " area00" + key.Split('_')[1] : "";
			bool isFloat = key.Contains("_"); // record_saver saves the bests as floats, the totals as ints
			db.ach.Add(new achievement("acv" + i, i, say[0] + area + ": " + AchievementGoals[i],
				say[1] + area + ": " + AchievementGoals[i], key, AchievementGoals[i], isFloat));
		}
		gene.cont = Make.Obj("acvlist", gene.transform);
		var node = Make.Comp<Button>("acvnode");
		Make.Comp<Image>("obj", node.transform);
		Make.Text("jyoken", node.transform);
		Make.Text("now", node.transform);
		gene.node = Make.Prefab(node.gameObject);
		gene.coinget = Make.Prefab(Make.Text("coinget", null, "+30").gameObject);
		gene.se = se;
		gene.ss = Make.Sprite("claimable");
	}

	static void BuildItemBook(Transform canvas, AudioSource se)
	{
		var book = Make.Comp<artsbuttongene>("itembook", canvas);
		// Uses the same 132-item list built by Make.Items that the game scene gives to the result
		// saver and the treasure box.
		book.gameObject.AddComponent<artsDatabase>().arts = Make.Items();
		book.cont = Make.Obj("itemlist", book.transform);
		var node = Make.Comp<Button>("itemnode");
		Make.Comp<Image>("img", node.transform);
		book.node = Make.Prefab(node.gameObject);
		book.se = se;
		book.main = Make.Comp<Image>("itemicon", book.transform);
		book.mtex = Make.Text("itemname", book.transform);
		book.hadnum = Make.Text("itemcount", book.transform);
		book.rar = Make.Text("itemrarity", book.transform);
		book.ss = Make.Sprite("noitem");
	}

	static void BuildSoundTest(Transform canvas, bgm_taminal bgm)
	{
		var st = Make.Comp<STmanager>("soundtest", canvas);
		var db = st.gameObject.AddComponent<STDatabasse>();
		// Each entry takes its index as id. For example, i 1 yields "bgm1" with Tracks[1] and the
		// area "area000".
		for (int i = 0; i < 7; i++) db.std.Add(new soundtest("bgm" + i, i, "", Tracks[i], TrackAreas[i]));
		st.bbb = bgm;
		st.title = Make.Text("tracktitle", st.transform);
		st.basyo = Make.Text("trackarea", st.transform);
		st.sss = new[] { Make.Sprite("stopicon"), Make.Sprite("playicon") };
		st.spr = Make.Comp<Image>("playbutton", st.transform);
		st.img = Make.Comp<Image>("jacket", st.transform);
	}

	/// <summary>The shop's item list, its picture book of 22 entries and the buy panel.</summary>
	static void BuildShop(Transform canvas)
	{
		var shop = Panel("shop", canvas, "shop", "shop_close").transform;
		var entry = Make.Comp<nodeact>("shopnode");
		Make.Text("shopitem", entry.transform);
		entry.but = Handler("buy", entry.transform);
		entry.but.AddComponent<EventTrigger>();
		entry.but.AddComponent<btact>();
		entry.eqn = Handler("equip", entry.transform);
		entry.end = Handler("equiped", entry.transform);
		// The shop list's node prefab is the nodeact entry, with its buy, equip and equipped
		// handlers as children.
		Field(Make.Comp<ScrollController>("shoplist", shop), Make.Prefab(entry.gameObject).transform);

		var page = Make.Comp<Button>("zukannode");
		page.gameObject.AddComponent<ButtonHandler>();
		Make.Comp<Image>("zukanimg", page.transform);
		var zukan = Make.Comp<zukancontroller>("zukanlist", shop);
		// The picture book's 22 sprites are indexed from zukan0 to zukan21.
		zukan.sss = Make.Many(22, i => Make.Sprite("zukan" + i));
		Field(zukan, Make.Prefab(page.gameObject).transform);

		var buy = Make.Comp<buynmer>("buynum", shop);
		buy.but = Handler("buybutton", buy.transform);
		buy.but.AddComponent<EventTrigger>();
	}

	/// <summary>A panel that panelmover opens and closes by its animator's "open".</summary>
	static GameObject Panel(string name, Transform canvas, string on, string off)
	{
		// onname and offname are passed through as given; BuildShop uses "shop" and "shop_close",
		// and the delete panel uses "del" and "del_close".
		var mover = Make.Comp<panelmover>(name, canvas);
		mover.gameObject.AddComponent<Animator>();
		mover.onname = on;
		mover.offname = off;
		return mover.gameObject;
	}

	static GameObject Handler(string name, Transform parent)
	{
		var go = Make.Obj(name, parent);
		go.AddComponent<ButtonHandler>();
		return go;
	}

	/// <summary>A button whose click releases the named virtual buttons.</summary>
	static Button Raise(Button b, params string[] names)
	{
		// The names array is captured by the listener and read at each click, so the releases
		// happen in argument order. With no names, a click does nothing.
		b.onClick.AddListener(() => { foreach (var n in names) CrossPlatformInputManager.SetButtonUp(n); });
		return b;
	}

	/// <summary>Fills a private [SerializeField] prefab field, as the inspector does.</summary>
	static void Field(MonoBehaviour script, Transform prefab)
	{
		// GetField with these flags finds only a non-public instance field declared on the
		// script's own type, not one inherited from a base class. If no field named "prefab" is
		// found, GetField returns null and SetValue throws NullReferenceException. SetValue also
		// throws if the field's type cannot hold a Transform.
		script.GetType().GetField("prefab", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, prefab);
	}
}
