// The host's part: registers the two scene builders, loads "menu" and plays typed commands,
// one a line, printing each Text and TextMesh whose text changed as "object: text", and what the
// audio sources and animators changed since the last report.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;

public static class Example
{
	static readonly Dictionary<Component, string> shown = new Dictionary<Component, string>();
	static readonly Dictionary<AudioSource, (bool playing, string clip, string volume, int shots)> heard =
		new Dictionary<AudioSource, (bool, string, string, int)>();
	static readonly Dictionary<Animator, Dictionary<string, object>> states = new Dictionary<Animator, Dictionary<string, object>>();
	static readonly List<Action> everyFrame = new List<Action>();
	static int loads;

	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? int.Parse(args[0]) : (int?)null);
		string line;
		while ((line = Console.ReadLine()) != null) Command(line);
		PlayerPrefs.Save();
	}

	public static void Start(int? seed)
	{
		Host.Reset();
		if (seed.HasValue) Host.Seed(seed.Value);
		Host.RegisterScene("menu", () => Build(MenuScene.Build));
		Host.RegisterScene("game", () => Build(GameScene.Build));
		Host.LoadScene("menu");
		Frame();
		Report();
	}

	static void Build(Action build)
	{
		everyFrame.Clear();
		build();
	}

	/// <summary>Runs an action after every frame of this scene: the animation events Unity's clips would send.</summary>
	public static void EveryFrame(Action act) { everyFrame.Add(act); }

	public static void Frame()
	{
		Host.Frame();
		foreach (var act in everyFrame.ToList()) act();
	}

	public static void Run(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds * 60); i++) Frame();
	}

	public static void Command(string line)
	{
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string arg = words.Length > 1 ? words[1] : "";
		switch (words[0])
		{
			case "wait":
				Run(float.Parse(arg, CultureInfo.InvariantCulture));
				break;
			case "key":
				KeyCode key = arg == "t" ? KeyCode.T : KeyCode.Space;
				Host.SetKey(key, true);
				Frame();
				Host.SetKey(key, false);
				Frame();
				Run(0.25f);
				break;
			case "click":
				Host.SetMouse(true);
				Frame();
				Host.SetMouse(false);
				Frame();
				Run(0.25f);
				break;
			case "button":
				int nth = 0;
				if (arg.Contains(' ') && int.TryParse(arg.Substring(arg.LastIndexOf(' ') + 1), out nth)) arg = arg.Substring(0, arg.LastIndexOf(' '));
				var button = Active<Button>(arg).ElementAtOrDefault(nth);
				if (button == null) Console.WriteLine("no button " + arg);
				else if (!button.interactable) Console.WriteLine(arg + ": not interactable");
				else button.onClick.Invoke();
				Frame();
				Run(0.25f);
				break;
			case "slider":
				string[] parts = arg.Split(' ');
				var slider = Active<Slider>(parts[0]).FirstOrDefault();
				if (slider == null) Console.WriteLine("no slider " + parts[0]);
				else slider.value = float.Parse(parts[1], CultureInfo.InvariantCulture);
				Run(0.25f);
				break;
			case "background":
			case "foreground":
				Host.SendAll("OnApplicationPause", words[0] == "background");
				Frame();
				break;
			default:
				CrossPlatformInputManager.SetButtonDown(words[0]);
				Frame();
				CrossPlatformInputManager.SetButtonUp(words[0]);
				Frame();
				Run(0.25f);
				break;
		}
		Report();
	}

	/// <summary>The components of type T on the active objects called name, in scene order.</summary>
	static IEnumerable<T> Active<T>(string name) where T : Component
	{
		return Host.FindAll<T>().Where(c => c.gameObject.name == name && c.gameObject.activeInHierarchy);
	}

	static void Report()
	{
		if (loads != Host.Loads)
		{
			loads = Host.Loads;
			shown.Clear();
			heard.Clear();
			states.Clear();
			Console.WriteLine("scene: " + Host.SceneName);
		}
		var texts = Host.FindAll<Text>().Select(t => ((Component)t, t.text))
			.Concat(Host.FindAll<TextMesh>().Select(t => ((Component)t, t.text))).ToList();
		foreach (var (c, text) in texts)
		{
			string before;
			if (!shown.TryGetValue(c, out before)) before = "";
			if (text != before) Console.WriteLine(c.gameObject.name + ": " + text.Replace("\n", "\\n"));
			shown[c] = text;
		}
		foreach (var c in shown.Keys.Where(c => c == null).ToList())
		{
			if (shown[c] != "") Console.WriteLine(c.gameObject.name + " removed");
			shown.Remove(c);
		}
		Sounds();
		Parameters();
	}

	/// <summary>Prints each audio source that started or stopped playing, changed its volume or played one shots.</summary>
	static void Sounds()
	{
		foreach (var s in Host.FindAll<AudioSource>())
		{
			if (!heard.TryGetValue(s, out var was)) was = (false, null, "1.00", 0);
			var now = (playing: s.isPlaying, clip: s.clip?.name, volume: s.volume.ToString("0.00", CultureInfo.InvariantCulture), shots: s.shots.Count);
			string name = s.gameObject.name + ": ";
			if (now.playing && (!was.playing || now.clip != was.clip)) Console.WriteLine(name + "plays " + now.clip);
			if (!now.playing && was.playing) Console.WriteLine(name + "stops");
			if (now.volume != was.volume) Console.WriteLine(name + "volume " + now.volume);
			foreach (var clip in s.shots.Skip(was.shots)) Console.WriteLine(name + "one shot " + clip?.name);
			heard[s] = now;
		}
	}

	/// <summary>Prints each animator bool or int parameter whose value changed; one never set counts as False or 0.</summary>
	static void Parameters()
	{
		foreach (var a in Host.FindAll<Animator>())
		{
			if (!states.TryGetValue(a, out var was)) was = states[a] = new Dictionary<string, object>();
			foreach (var p in a.parameters)
			{
				object before = was.TryGetValue(p.Key, out var v) ? v : p.Value is bool ? false : 0;
				if (!p.Value.Equals(before)) Console.WriteLine(a.gameObject.name + ": " + p.Key + " = " + p.Value);
				was[p.Key] = p.Value;
			}
		}
	}
}
