using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game through the example, as `dotnet run --project example` does, with its own
/// persistentDataPath, and runs the example's commands; each start is a new run of the program.
/// </summary>
public abstract class GameTest : IDisposable {
	protected readonly string data = Path.Combine(Path.GetTempPath(), "quizy-" + Guid.NewGuid().ToString("N"));
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();

	protected GameTest() {
		Console.SetOut(output);
		start();
	}

	static Dictionary<FieldInfo, object> launch;

	/// <summary>A new run of the program: the game's and the engine's statics as at launch, then the first scene.</summary>
	protected void start(bool android = false) {
		if (launch == null)
			launch = typeof(SetUpGame).Assembly.GetTypes().Where(t => !t.Name.Contains('<') && !t.IsGenericTypeDefinition)
				.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
		// Values and filled tables come back as they were; objects the game changes come back new.
		foreach (KeyValuePair<FieldInfo, object> f in launch)
			f.Key.SetValue(null, f.Value == null || f.Value is string || f.Value is ValueType || f.Value is Array
				|| f.Value is ICollection c && c.Count > 0 ? f.Value : Activator.CreateInstance(f.Value.GetType(), true));
		Program.start(android, data);
		run("frames 5");
	}

	/// <summary>Runs the commands and returns what they printed.</summary>
	protected string run(params string[] commands) {
		int from = output.GetStringBuilder().Length;
		foreach (string command in commands)
			Program.run(command);
		return output.ToString().Substring(from);
	}

	protected string log { get { return output.ToString(); } }

	protected static string scene { get { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; } }

	protected static T find<T>(string name) where T : class { return Program.find(name)?.GetComponent<T>(); }

	protected static string sprite(string name) { return find<SpriteRenderer>(name).sprite?.name; }

	/// <summary>From the main menu to the question list of a category's level.</summary>
	protected void openLevel(int kat, int level) {
		run("tap BtnPlay", "frames 5", "tap Kat(Clone)#" + (kat + 1), "frames 2", "tap Level(Clone)#" + (level + 1), "frames 5");
	}

	protected void openSoal(int kat, int level, int soal) {
		openLevel(kat, level);
		run("tap Soal(Clone)#" + (soal + 1), "frames 5");
	}

	public void Dispose() {
		Console.SetOut(console);
		string log = output.ToString();
		if (Directory.Exists(data))
			Directory.Delete(data, true);
		Assert.DoesNotContain("Error:", log);
	}
}
