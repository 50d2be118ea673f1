// Stand-in for Unity's scene manager (not Unity's code): the host registers each scene as a
// builder of its objects; a load replaces the scene's objects after the current frame.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement {
	public struct Scene {
		public string name;
	}

	public static class SceneManager {
		static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static List<AsyncOperation> loading = new List<AsyncOperation>();
		static string active, next;

		public static void register(string name, Action builder) { scenes[name] = builder; }

		internal static void reset() {
			loading.Clear();
			active = next = null;
		}

		public static Scene GetActiveScene() { return new Scene { name = active }; }

		/// <summary>Takes effect at the end of the current (or next) frame.</summary>
		public static void LoadScene(string sceneName) {
			if (scenes.ContainsKey(sceneName))
				next = sceneName;
			else
				Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
		}

		/// <summary>Loads over two frames, then holds at progress 0.9 until allowSceneActivation.</summary>
		public static AsyncOperation LoadSceneAsync(string sceneName) {
			AsyncOperation op = new AsyncOperation { scene = sceneName };
			loading.Add(op);
			return op;
		}

		internal static void endOfFrame() {
			foreach (AsyncOperation op in loading.ToList()) {
				if (op.progress < 0.9f) {
					op.progress = Math.Min(0.9f, op.progress + 0.45f);
				} else if (op.allowSceneActivation) {
					loading.Remove(op);
					op.progress = 1;
					op.isDone = true;
					LoadScene(op.scene);
				}
			}
			if (next != null) {
				string name = next;
				next = null;
				load(name);
			}
		}

		/// <summary>Replaces the scene's objects with the named scene's at once.</summary>
		public static void load(string name) {
			PlayerLoop.unload();
			loading.Clear();
			active = name;
			PlayerLoop.build(scenes[name]);
		}
	}
}
