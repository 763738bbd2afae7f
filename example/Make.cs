// Small builders for the scenes: objects, components, texts and blank placeholder art and sound.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Make
{
	public static GameObject Obj(string name, Transform parent = null, string tag = null)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent, false);
		if (tag != null) go.tag = tag;
		return go;
	}

	/// <summary>A new object holding one component of type T.</summary>
	public static T Comp<T>(string name, Transform parent = null, string tag = null) where T : Component
	{
		return Obj(name, parent, tag).AddComponent<T>();
	}

	public static Text Text(string name, Transform parent = null, string text = "")
	{
		var t = Comp<Text>(name, parent);
		t.text = text;
		return t;
	}

	public static Sprite Sprite(string name, float width = 0.32f, float height = 0.32f)
	{
		return new Sprite { name = name, size = new Vector2(width, height) };
	}

	public static AudioClip Clip(string name) { return new AudioClip { name = name }; }

	public static AudioSource Source(string name, Transform parent = null)
	{
		var s = Comp<AudioSource>(name, parent);
		s.clip = Clip(name);
		return s;
	}

	public static BoxCollider2D Box(GameObject go, float width, float height, bool trigger = true)
	{
		var box = go.AddComponent<BoxCollider2D>();
		box.size = new Vector2(width, height);
		box.isTrigger = trigger;
		return box;
	}

	/// <summary>Marks a prefab: it stays out of frames and physics, and Instantiate clones it.</summary>
	public static GameObject Prefab(GameObject go) { return Host.MakeAsset(go); }

	/// <summary>The tutorial prefab of both scenes, with its clips' events: the intro (half a second) ends
	/// with AnimatorStoper and the tutorial waits for "next"; the fourth step plays the closing clip,
	/// which sends AnimatorStarter and Animationfinish.</summary>
	public static GameObject Tutorial()
	{
		var t = Comp<tutorialsys>("tutorial");
		t.gameObject.AddComponent<Animator>();
		t.tex = Text("tutorialtext", t.transform, "tap");
		t.btns = new[] { Obj("hidari", t.transform), Obj("migi", t.transform) };
		t.gameObject.AddComponent<object_notactiver>().kore = t.gameObject;
		var age = new Dictionary<tutorialsys, int>();
		Example.EveryFrame(() =>
		{
			foreach (var o in Host.FindAll<tutorialsys>().Where(o => o.gameObject.activeInHierarchy))
			{
				int a = age[o] = age.TryGetValue(o, out int was) ? was + 1 : 0;
				if (a == 30) o.SendMessage("AnimatorStoper");
				else if (a > 30 && o.GetComponent<Animator>().GetInteger("actnum") >= 3)
				{
					o.SendMessage("AnimatorStarter");
					o.SendMessage("Animationfinish");
				}
			}
		});
		return Prefab(t.gameObject);
	}

	/// <summary>Sends the message once each object of T has been active for the given scaled time; the
	/// tutorial's clips send their own events (Tutorial).</summary>
	public static void After<T>(float seconds, string message) where T : Component
	{
		var since = new Dictionary<T, float>();
		Example.EveryFrame(() =>
		{
			foreach (var c in Host.FindAll<T>())
			{
				if (!c.gameObject.activeInHierarchy || c.GetComponent<tutorialsys>() != null) { since.Remove(c); continue; }
				since.TryGetValue(c, out float t);
				since[c] = t + Time.deltaTime;
				if (t < seconds && t + Time.deltaTime >= seconds) c.SendMessage(message);
			}
		});
	}

	/// <summary>artsDatabase.arts: the 132 items, rarity 1 to 3, the same in every scene.</summary>
	public static List<Artifact> Items()
	{
		return Many(132, i => new Artifact("item" + i, i, "", 0, i % 3 + 1)).ToList();
	}

	public static T[] Many<T>(int count, Func<int, T> make)
	{
		var all = new T[count];
		for (int i = 0; i < count; i++) all[i] = make(i);
		return all;
	}
}
