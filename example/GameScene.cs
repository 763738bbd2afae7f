// Builds the run of the "game" scene from the real scripts: cameras, the player with its tiles, hazards,
// scenery and effects per stage, the ceiling, the destroy area, the HUD and the sounds.
// Geometry, in 0.32 tiles: the floor root sits at y -0.64 and the player stands one tile above a floor
// tile; the ceiling rests at 1.6 and slams to 0, where a ceiling tile sits just over the player's box.
// Coins, boxes and hori points have tall boxes so that they reach the player wherever the floor lies.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class GameScene
{
	const float Tile = 0.32f;

	public static void Build()
	{
		var cam = Make.Comp<Camera>("Main Camera", null, "MainCamera");
		cam.orthographicSize = 1.6f;
		cam.transform.position = new Vector3(0, 0, -10);
		var area = Make.Comp<destroyarea>("destroyarea", cam.transform).gameObject;
		area.AddComponent<Rigidbody2D>();
		Make.Box(area, 7f, 12f);
		var sub = Make.Comp<Camera>("Sub Camera", null, "subcam");
		sub.orthographicSize = 1.6f;

		var system = Make.Obj("system");
		system.AddComponent<staticreseter>();
		system.AddComponent<record_getter>();
		Make.Comp<AudioSource>("SoundManager").gameObject.AddComponent<SoundManager>();
		var hud = Make.Obj("hud", null, "Respawn").transform;

		var ceiling = Make.Comp<tenjyoact>("tenjyo");
		ceiling.transform.position = new Vector3(0, 1.6f);
		ceiling.enabled = false;
		ceiling.cam = cam.gameObject;
		ceiling.canvasObject = hud.gameObject;
		ceiling.tarimasen = Make.Prefab(Make.Comp<destroy_effect>("slampop").gameObject);
		ceiling.tarimasen.AddComponent<Image>();
		ceiling.gogoSE = SE("gogoSE");
		ceiling.dosunSE = SE("dosunSE");
		var zs = Make.Obj("zimen");
		zs.transform.position = new Vector3(0, -2 * Tile);

		var p = BuildPlayer(cam, ceiling.gameObject, zs, hud);
		cam.gameObject.AddComponent<camerasys>().player = p.gameObject;
		sub.gameObject.AddComponent<subcamerasys>().player = p.gameObject;

		var gs = Make.Comp<gamestarter>("gamestarter");
		gs.zimen = p.zim;
		gs.tenjyo = p.ten;
		var start = Make.Obj("target0");
		start.transform.position = new Vector3(8 * Tile, -2 * Tile);
		gs.target = new[] { start, ceiling.gameObject };
		gs.btns = Make.Obj("buttons", hud);
		gs.rial = Make.Tutorial();
		gs.area2_part = Make.Obj("area2_part");
		gs.area2_part.SetActive(false);

		var bgm = Make.Comp<bgm_taminal>("bgm");
		bgm.enabled = false;
		bgm.mainBGM = Make.Source("mainBGM", bgm.transform);
		bgm.bgms = new[] { Make.Source("overBGM", bgm.transform), Make.Source("awakeBGM", bgm.transform) };
		bgm.ados = Make.Many(4, i => Make.Clip("stage" + i));
		bgm.kakusei = Make.Clip("kakusei");
		bgm.waittime = 1f;
		Make.Comp<se_taminal>("se").buttonSE = SE("buttonSE");

		var name = BuildHud(hud, p, ceiling, bgm);
		Events(name);
		GameEnd.Build(hud);
	}

	static player BuildPlayer(Camera cam, GameObject ceiling, GameObject zs, Transform hud)
	{
		var p = Make.Comp<player>("player", null, "player");
		p.transform.position = new Vector3(0, -Tile);
		p.gameObject.AddComponent<SpriteRenderer>();
		p.gameObject.AddComponent<Rigidbody2D>();
		Make.Box(p.gameObject, 0.2f, 0.2f);
		// The probe stands over the next floor tile, tall enough to find it at any height.
		p.mannaka = Make.Obj("mannaka", p.transform, "mannaka");
		p.mannaka.transform.localPosition = new Vector3(Tile, -Tile);
		Make.Box(p.mannaka, 0.04f, 2f);
		p.maplgt = Make.Comp<Light>("maplight");
		p.cam = cam;
		p.ts = ceiling;
		p.zs = zs;
		p.flss = Make.Obj("flonts");
		p.blss = Make.Obj("backs");
		p.ten = Make.Many(4, i => Prefab(Piece("ceil" + i, "tenjyo", Tile, Tile)));
		p.zim = Make.Many(4, i => { var f = Piece("floor" + i, "yuka", Tile, Tile); f.AddComponent<moveact>(); return Prefab(f); });
		p.himas = Sprites("hima", 15);
		p.walks = Sprites("walk", 1);
		p.walks2 = Sprites("walk2_", 6);
		p.stands = Sprites("stand", 6);
		p.jumps = Sprites("jump", 6);
		p.opener = Sprites("open", 6);
		p.hurry = Sprites("hurry", 6);
		p.dashSE = SE("dashSE", p.transform);
		p.coinSE = SE("coinSE", p.transform);
		p.smork = Effect("smork", -Tile / 2);
		p.getcoin = Effect("getcoin", 0);
		p.batankyu = Prefab(Make.Comp<SpriteRenderer>("batankyu").gameObject);
		p.comboheal = Make.Obj("comboheal", hud);
		p.comboheal.AddComponent<object_notactiver>().kore = p.comboheal;
		p.ccc = Make.Text("ccc", p.comboheal.transform);
		p.comboheal.SetActive(false);

		// Scenery per stage; runes[0] is the rune that player.cs sets into danger tiles on every stage.
		p.flonts = Scenery("flont0_", 9, 0.6f);
		p.cents = Scenery("cent0_", 3, 1f);
		p.lights = Scenery("light0_", 1, 1.2f);
		p.runes = new[] { Prefab(Piece("rune", null, Tile, Tile)) }.Concat(Scenery("rune0_", 8, 0.2f)).ToArray();
		p.flonts1 = Scenery("flont1_", 7, 0.6f);
		p.cents1 = Scenery("cent1_", 3, 1f);
		p.lights1 = Scenery("light1_", 1, 1.2f);
		p.runes1 = Scenery("rune1_", 4, 0.2f);
		p.flonts2 = Scenery("flont2_", 2, 1f);
		p.lows = Scenery("low2_", 3, 0.6f);
		p.cents2 = Scenery("cent2_", 1, 1f)[0];
		p.runes2 = Scenery("rune2_", 1, 0.2f);
		p.flonts3 = Scenery("flont3_", 8, 0.6f);
		p.cents3 = Scenery("cent3_", 3, 1f);
		p.lights3 = Scenery("light3_", 2, 1.2f);
		p.bnsobj = new[] { Scenery("horiroom", 1, 0.6f)[0], Scenery("boxroom", 1, 0.6f)[0] };

		// A coin floats at y 0.64; its box reaches down over the floor.
		var coin = Piece("coin", "coin", 0.2f, 2.4f);
		coin.GetComponent<BoxCollider2D>().offset = new Vector2(0, -3 * Tile);
		p.cn = Prefab(coin);
		p.horip = HoriPoint();
		p.box = Box();
		p.press = Press();
		p.turara = Icicle();
		return p;
	}

	static GameObject HoriPoint()
	{
		// It hangs in the ceiling and reaches the player only while the ceiling is down.
		var h = Piece("horip", "horip", 0.2f, 1.2f);
		h.AddComponent<AudioSource>().clip = Make.Clip("hori");
		h.AddComponent<ParticleSystem>();
		var hc = h.AddComponent<horicoinact>();
		hc.ss = Sprites("horip", 2);
		hc.part = h.GetComponent<ParticleSystem>();
		return Prefab(h);
	}

	static GameObject Box()
	{
		var b = Piece("box", "box", 0.2f, 1.2f);
		b.transform.position = new Vector3(0, -Tile);
		b.AddComponent<artsDatabase>().arts = Make.Items();
		var ba = b.AddComponent<boxact>();
		ba.ss = Make.Sprite("boxopen");
		ba.close = Sprites("boxclose", 3);
		ba.opened = Sprites("boxopened", 3);
		ba.smax = 50;
		ba.amax = 85;
		ba.bmax = 100;
		var takara = Make.Comp<takaramove>("takara");
		takara.gameObject.AddComponent<SpriteRenderer>();
		takara.gameObject.AddComponent<destroy_effect>();
		takara.tex = takara.gameObject.AddComponent<TextMesh>();
		ba.takara = Prefab(takara.gameObject);
		return Prefab(b);
	}

	static GameObject Press()
	{
		var press = Piece("press", "tenjyo", Tile, Tile);
		press.AddComponent<AudioSource>().clip = Make.Clip("press");
		var tm = press.AddComponent<tenjyo_move>();
		tm.mover = Piece("pressmover", "tenjyo", Tile, Tile);
		tm.mover.transform.SetParent(press.transform, false);
		tm.spa = Make.Obj("pressspark", press.transform);
		tm.min = 1f;
		tm.max = 3f;
		return Prefab(press);
	}

	static GameObject Icicle()
	{
		var kudake = Effect("kudake", 0);
		var fall = Piece("fallingturara", "tenjyo", 0.2f, Tile);
		fall.AddComponent<Rigidbody2D>();
		fall.AddComponent<fallingturara>().kudake = kudake;
		var hang = Piece("turara", "tenjyo", 0.2f, Tile);
		var tt = hang.AddComponent<tenjyo_turara>();
		tt.kudake = kudake;
		tt.fall = Prefab(fall);
		return Prefab(hang);
	}

	static stagename BuildHud(Transform hud, player p, tenjyoact ceiling, bgm_taminal bgm)
	{
		var life = Make.Comp<lifetime>("lifetime", hud);
		life.tgage = Make.Text("time", hud);
		life.ima = Make.Comp<Image>("timegauge", hud);
		life.clrcng = true;
		Make.Comp<acceler>("acceler", hud).tgage = Make.Text("accel", hud);
		Make.Comp<scoretex>("scoretex", hud).stex = Make.Text("score", hud);
		Make.Comp<distancer>("distancer", hud).stex = Make.Text("distance", hud);
		var chain = Make.Comp<chaintex>("chaintex", hud);
		chain.gameObject.AddComponent<Animator>();
		chain.stex = new[] { Make.Text("chain", chain.transform), Make.Text("chainlabel", chain.transform, "chain") };
		var combo = Make.Comp<cmbtex>("cmbtex", hud);
		combo.gameObject.AddComponent<Animator>();
		combo.stex = new[] { Make.Text("combo", combo.transform), Make.Text("combolabel", combo.transform, "combo") };
		var dash = Make.Comp<guageact>("dashgauge", hud);
		dash.gameObject.AddComponent<Image>();
		dash.tage = p.gameObject;
		dash.btn = Make.Comp<Button>("dashbutton", hud);
		var hori = Make.Comp<horiguageact>("horigauge", hud, "horig");
		hori.gameObject.AddComponent<CanvasGroup>().alpha = 0;
		hori.gameObject.AddComponent<HudControl>();
		hori.guage = (RectTransform)Make.Obj("horibar", hori.transform).transform;
		var scores = Make.Comp<scorestex>("scorestex", hud);
		scores.tex = new[] { "scoremesh", "accelmesh", "distancemesh" }.Select(n => Make.Comp<TextMesh>(n, scores.transform)).ToArray();
		scores.lvicon = Make.Comp<SpriteRenderer>("lvicon", scores.transform);
		scores.dissicon = Make.Comp<SpriteRenderer>("disicon", scores.transform);
		scores.lv = Sprites("lv", 6);
		scores.di = Sprites("di", 6);
		var name = Make.Comp<stagename>("stagename", hud);
		name.stgnum = Make.Text("stgnum", name.transform);
		name.stgname = Make.Text("stgname", name.transform);
		name.ten = ceiling;
		name.bbb = bgm;
		return name;
	}

	/// <summary>What Unity's clips would do: the stage-name intro ends after 2 s and starts the ceiling
	/// and its music; short effects end after their clip; the falling icicle drops 2 units a second.</summary>
	static void Events(stagename name)
	{
		float intro = 0;
		Example.EveryFrame(() => { if (intro < 2f && (intro += Time.deltaTime) >= 2f) name.SendMessage("tenstart"); });
		Make.After<breaking>(0.3f, "AnimationFinish");
		Make.After<destroy_effect>(1f, "AnimationFinish");
		Make.After<object_notactiver>(1f, "Animationfinish");
		Example.EveryFrame(() =>
		{
			foreach (var f in Host.FindAll<fallingturara>().Where(f => f.gameObject.activeInHierarchy))
				f.transform.position -= new Vector3(0, 2f * Time.deltaTime);
		});
	}

	/// <summary>An object with a blank sprite and a trigger box of that size.</summary>
	static GameObject Piece(string name, string tag, float width, float height)
	{
		var go = Make.Obj(name, null, tag);
		go.AddComponent<SpriteRenderer>().sprite = Make.Sprite(name, width, height);
		Make.Box(go, width, height);
		return go;
	}

	static GameObject Prefab(GameObject go) { return Make.Prefab(go); }

	static GameObject[] Scenery(string name, int count, float y)
	{
		return Make.Many(count, i =>
		{
			var go = Piece(name + i, null, Tile, Tile);
			go.transform.position = new Vector3(0, y);
			return Prefab(go);
		});
	}

	/// <summary>A short pooled effect: its clip ends with AnimationFinish, which returns it to the pool.</summary>
	static GameObject Effect(string name, float y)
	{
		var go = Make.Comp<breaking>(name).gameObject;
		go.AddComponent<SpriteRenderer>().sprite = Make.Sprite(name);
		go.transform.position = new Vector3(0, y);
		return Prefab(go);
	}

	static Sprite[] Sprites(string name, int count) { return Make.Many(count, i => Make.Sprite(name + i)); }

	static AudioSource SE(string name, Transform parent = null)
	{
		var s = Make.Source(name, parent);
		s.gameObject.AddComponent<se_contollrer>();
		return s;
	}
}
