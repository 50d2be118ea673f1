// The start of the game outside Unity: the example plays the engine's part. It registers the
// scenes, loads the first one and reads commands from standard input, one a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program {
	public static void Main(string[] args) {
		string data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "Quizy");
		start(args.Contains("--android"), data);
		string line;
		while (!Application.quitting && (line = Console.ReadLine()) != null)
			run(line);
		Application.Quit();
	}

	/// <summary>Starts the game as the device would: settings of the host, then the first scene.</summary>
	public static void start(bool android, string persistentDataPath) {
		PlayerLoop.reset();
		Application.platform = android ? RuntimePlatform.Android : RuntimePlatform.LinuxEditor;
		Application.isEditor = !android;
		Application.persistentDataPath = persistentDataPath;
		Directory.CreateDirectory(persistentDataPath);
		Scenes.register();
		SceneManager.load("Awal");
	}

	/// <summary>Runs one command: frames N, tap/down/up NAME, mouse X Y, send NAME METHOD [ARG],
	/// type NAME TEXT, key escape, load SCENE, show, quit.</summary>
	public static void run(string line) {
		string[] w = line.Trim().Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		bool named = new[] { "tap", "down", "up", "send", "type" }.Contains(w[0]);
		GameObject target = named && w.Length > 1 ? find(w[1]) : null;
		if (named && target == null) {
			Console.WriteLine("no active object " + w[1]);
			return;
		}
		switch (w[0]) {
		case "frames":
			for (int i = int.Parse(w[1]); i > 0 && !Application.quitting; i--)
				PlayerLoop.frame();
			break;
		case "tap":
			target.SendMessage("OnMouseDown");
			target.SendMessage("OnMouseUp");
			break;
		case "down":
			target.SendMessage("OnMouseDown");
			break;
		case "up":
			target.SendMessage("OnMouseUp");
			break;
		case "mouse":
			Input.mousePosition = new Vector3(float.Parse(w[1]), float.Parse(w[2]));
			break;
		case "send":
			target.SendMessage(w[2], w.Length > 3 ? w[3] : null);
			break;
		case "type":
			InputField field = target.GetComponent<InputField>();
			if (field == null || !field.interactable) {
				Console.WriteLine(w[1] + " takes no typing");
				break;
			}
			// The keyboard stays up for a frame while typing, then the field is submitted and a frame runs.
			TouchScreenKeyboard.visible = true;
			string[] typed = line.TrimStart().Split(' ', 3);
			field.text = typed.Length > 2 ? typed[2] : "";
			PlayerLoop.frame();
			TouchScreenKeyboard.visible = false;
			field.onEndEdit.Invoke(field.text);
			PlayerLoop.frame();
			break;
		case "key":
			Input.escape = true;
			PlayerLoop.frame();
			break;
		case "load":
			SceneManager.load(w[1]);
			break;
		case "show":
			Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
			Dictionary<string, int> seen = new Dictionary<string, int>();
			foreach (GameObject g in PlayerLoop.objects.Where(g => g.transform.parent == null).ToList())
				show(g, seen, "  ");
			break;
		case "quit":
			Application.Quit();
			break;
		default:
			Console.WriteLine("unknown command " + w[0]);
			break;
		}
	}

	/// <summary>An active object by name; NAME#N is the Nth of several with that name.</summary>
	public static GameObject find(string name) {
		string[] parts = name.Split('#');
		int n = parts.Length > 1 ? int.Parse(parts[1]) : 1;
		return PlayerLoop.objects.Where(g => g.name == parts[0] && g.activeInHierarchy).Skip(n - 1).FirstOrDefault();
	}

	static void show(GameObject g, Dictionary<string, int> seen, string indent) {
		if (!g.activeInHierarchy)
			return;
		seen[g.name] = seen.TryGetValue(g.name, out int n) ? n + 1 : 1;
		string line = indent + g.name + (seen[g.name] > 1 ? "#" + seen[g.name] : "") + " " + g.transform.position;
		Sprite sprite = g.GetComponent<SpriteRenderer>()?.sprite ?? g.GetComponent<Image>()?.sprite;
		if (sprite != null)
			line += " sprite=" + sprite.name;
		string text = g.GetComponent<TextMesh>()?.text ?? g.GetComponent<Text>()?.text ?? g.GetComponent<InputField>()?.text;
		if (!string.IsNullOrEmpty(text))
			line += " text=\"" + text.Replace("\n", "\\n") + "\"";
		Console.WriteLine(line);
		for (int i = 0; i < g.transform.childCount; i++)
			show(g.transform.GetChild(i).gameObject, seen, indent + "  ");
	}
}
