// Builds the "menu" scene from the real scripts, their inspector fields wired as they need.
using UnityEngine;
using UnityEngine.UI;

public static class MenuScene
{
	public static readonly string[] StageNames = { "area000", "area001", "area002" };
	public static readonly float[] UnlockScores = { 1000, 2000, 3000 };

	public static void Build()
	{
		var cam = Make.Comp<Camera>("Main Camera", null, "MainCamera");
		var system = Make.Obj("system");
		system.AddComponent<record_getter>();
		system.AddComponent<staticreseter>();
		system.AddComponent<gamecentersys>();
		var canvas = Make.Obj("canvas").transform;

		var login = Make.Comp<loginbounus>("loginbonus", canvas);
		login.gameObject.AddComponent<Animator>();
		login.uoo = Make.Text("logintext", login.transform);

		Make.Comp<cointex>("coins", canvas).ctex = Make.Text("cointext", canvas);
		var records = Make.Comp<hiscoretex>("records", canvas);
		records.sss = new[] { Make.Text("hiscore", canvas), Make.Text("hidistance", canvas), Make.Text("hilevel", canvas) };

		var backs = Make.Comp<backselecter>("backs");
		backs.stespr = Make.Many(4, i => Make.Sprite("stageback" + i, 6.4f, 3.6f));
		backs.rends = Make.Many(3, i => Make.Comp<SpriteRenderer>("back" + i, backs.transform));

		BuildStageSelect(canvas);

		var bgm = Make.Comp<bgm_taminal>("bgm");
		bgm.mainBGM = Make.Source("mainBGM", bgm.transform);
		bgm.bgms = Make.Many(2, i => Make.Source("bgms" + i, bgm.transform));
		bgm.ados = Make.Many(4, i => Make.Clip("stage" + i));
		bgm.kakusei = Make.Clip("kakusei");
		bgm.waittime = 1f;
		Make.Comp<se_taminal>("se").buttonSE = Make.Source("buttonSE");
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
		foreach (var img in f.stgback) img.color = new Color(0.3f, 0.3f, 0.3f, 1);
		f.unlockpt = UnlockScores;
		f.sss = StageNames;
		var popup = Make.Text("tarimasen");
		popup.gameObject.AddComponent<breaktarimasen>();
		f.tarimasen = Make.Prefab(popup.gameObject);
		f.adm = Make.Comp<AdMobManger>("admob");
	}
}
