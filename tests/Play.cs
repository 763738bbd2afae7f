using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh launch: an empty PlayerPrefs folder, the scripts' statics at their
/// defaults, a seeded host, the menu scene; Do plays commands and returns what was printed.
/// </summary>
public abstract class Play : IDisposable
{
	protected readonly string folder = Path.Combine(Path.GetTempPath(), "play-" + Guid.NewGuid().ToString("N"));
	readonly TextWriter console = Console.Out;
	StringWriter output = new StringWriter();

	protected Play()
	{
		Directory.CreateDirectory(folder);
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", folder);
		Console.SetOut(output);
	}

	/// <summary>Launches the program with what the save already holds.</summary>
	protected string Launch(int seed = 1)
	{
		foreach (var t in typeof(allstatics).Assembly.GetTypes().Where(t => t.Namespace == null && !t.ContainsGenericParameters))
			foreach (var f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (f.IsLiteral) continue;
				if (f.GetValue(null) is Array a) Array.Clear(a, 0, a.Length);
				else if (!f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			}
		UnityEngine.Advertisements.Advertisement.nextResult = UnityEngine.Advertisements.ShowResult.Finished;
		Social.Active = null;
		Example.Start(seed);
		return Take();
	}

	protected string Do(params string[] commands)
	{
		foreach (var c in commands) Example.Command(c);
		return Take();
	}

	string Take()
	{
		string s = output.ToString();
		output.GetStringBuilder().Clear();
		Assert.Empty(Host.errors);
		return s;
	}

	protected static T Find<T>(string name) where T : Component
	{
		return Host.FindAll<T>().First(c => c.gameObject.name == name);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		Directory.Delete(folder, true);
	}
}
