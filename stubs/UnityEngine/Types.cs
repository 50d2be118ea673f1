// Stand-in for the Unity engine (not Unity's code): values, settings of the host (platform, paths,
// screen, input, frame time), resources, renderers that only hold what they show, and the device
// (Android's Java bridge prints what it is asked).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0) { }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public override string ToString() {
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x + 0f, y + 0f, z + 0f);
		}
	}

	public struct Quaternion {
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public enum KeyCode { Escape }
	public enum RuntimePlatform { LinuxEditor, Android }
	public enum TextureFormat { RGB24 }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	public class AddComponentMenu : Attribute {
		public AddComponentMenu(string menuName, int order) { }
	}

	public static class Mathf {
		public static float Abs(float f) { return Math.Abs(f); }
		public static float MoveTowards(float current, float target, float maxDelta) {
			return Math.Abs(target - current) <= maxDelta ? target : current + Math.Sign(target - current) * maxDelta;
		}
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public static class Time {
		public static float deltaTime = 1f / 60f;
	}

	public static class Screen {
		public static int width = 480, height = 800;
	}

	public static class Input {
		public static Vector3 mousePosition = new Vector3(Screen.width / 2, Screen.height / 2);
		/// <summary>The back key, held for the next frame (the host's "key escape").</summary>
		public static bool escape;
		public static bool GetButtonDown(string buttonName) { return escape && buttonName == "Cancel"; }
		public static bool GetKeyUp(KeyCode key) { return escape && key == KeyCode.Escape; }
	}

	public static class Application {
		public static string version = "1.0";
		public static RuntimePlatform platform = RuntimePlatform.LinuxEditor;
		public static bool isEditor = true;
		public static string persistentDataPath = Path.GetTempPath();
		public static bool quitting;

		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }

		/// <summary>Sends OnApplicationQuit to the scene's scripts; the host then stops.</summary>
		public static void Quit() {
			// Unity ignores Application.Quit in the editor, but this stub runs it even though
			// isEditor is true.
			if (quitting)
				return;
			quitting = true;
			Debug.Log("Application.Quit");
			foreach (GameObject g in PlayerLoop.objects.ToList())
				if (g.activeInHierarchy)
					g.SendMessage("OnApplicationQuit");
		}
	}

	public class Camera : Behaviour {
		/// <summary>
		/// A fixed camera that is never null. Unity's Camera.main looks up the camera tagged
		/// MainCamera and gives null when there is none.
		/// </summary>
		public static Camera main = new Camera();
		public float orthographicSize = 5;

		/// <summary>Orthographic camera at the origin: the screen's height spans 2 x orthographicSize units.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p) {
			float unit = 2 * orthographicSize / Screen.height;
			return new Vector3((p.x - Screen.width / 2f) * unit, (p.y - Screen.height / 2f) * unit, p.z);
		}
	}

	public class Sprite : Object { }

	public class TextAsset : Object {
		public string text;
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	public class TextMesh : Component {
		public string text;
	}

	public class GUITexture : Behaviour { }

	public static class TouchScreenKeyboard {
		public static bool visible;
	}

	public static class Resources {
		static Dictionary<string, Object> registered = new Dictionary<string, Object>();
		public static string folder = Path.Combine(AppContext.BaseDirectory, "Resources");

		public static void register(string path, Object asset) { registered[path] = asset; }

		/// <summary>A registered prefab, else a file under Resources/: a picture as a Sprite, any other as a TextAsset.</summary>
		public static Object Load(string path) {
			if (registered.TryGetValue(path, out Object asset))
				return asset;
			string dir = Path.GetDirectoryName(Path.Combine(folder, path));
			if (!Directory.Exists(dir))
				return null;
			foreach (string file in Directory.GetFiles(dir, Path.GetFileName(path) + ".*")) {
				if (Path.GetExtension(file) == ".png")
					return new Sprite { name = path };
				return new TextAsset { name = path, text = File.ReadAllText(file) };
			}
			return null;
		}

		public static T Load<T>(string path) where T : Object { return Load(path) as T; }
	}

	/// <summary>No renderer: the screen reads back black.</summary>
	public class Texture2D : Object {
		int width, height;

		public Texture2D(int width, int height, TextureFormat format, bool mipChain) {
			this.width = width;
			this.height = height;
		}

		public void ReadPixels(Rect source, int destX, int destY) { }
		public void Apply() { }

		public byte[] EncodeToPNG() {
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			byte[] header = new byte[13];
			header[2] = (byte)(width >> 8); header[3] = (byte)width;
			header[6] = (byte)(height >> 8); header[7] = (byte)height;
			header[8] = 8; header[9] = 2;
			chunk(png, "IHDR", header);
			MemoryStream rows = new MemoryStream();
			using (var z = new System.IO.Compression.ZLibStream(rows, System.IO.Compression.CompressionLevel.Fastest, true))
				for (int y = 0; y < height; y++)
					z.Write(new byte[1 + width * 3]);
			chunk(png, "IDAT", rows.ToArray());
			chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static void chunk(Stream s, string type, byte[] data) {
			byte[] body = System.Text.Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
			uint crc = 0xFFFFFFFF;
			foreach (byte b in body) {
				crc ^= b;
				for (int k = 0; k < 8; k++)
					crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			s.Write(bigEndian((uint)data.Length));
			s.Write(body);
			s.Write(bigEndian(~crc));
		}

		static byte[] bigEndian(uint v) { return new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }; }
	}

	public class WWW {
		public bool isDone;
		public float progress;
		public string error, text;

		public WWW(string url) {
			try {
				// Downloads inside the constructor and blocks until done, so isDone is true at
				// once. Unity's WWW finishes over later frames.
				text = new System.Net.Http.HttpClient().GetStringAsync(url).Result;
			} catch (Exception e) {
				error = e.Message;
			}
			isDone = true;
			progress = 1;
		}

		public static string EscapeURL(string s) { return System.Net.WebUtility.UrlEncode(s); }
	}

	/// <summary>Android's Java bridge: no device here, so each call prints what it was asked.</summary>
	public class AndroidJavaObject {
		protected string javaName;

		public AndroidJavaObject(string className, params object[] args) { javaName = className; }

		public void Call(string method, params object[] args) { answer<object>(method, args); }
		public T Call<T>(string method, params object[] args) { return answer<T>(method, args); }
		public T GetStatic<T>(string field) { return answer<T>(field, null); }
		public T CallStatic<T>(string method, params object[] args) { return answer<T>(method, args); }

		T answer<T>(string member, object[] args) {
			string call = javaName + "." + member + (args == null ? "" : "(" + string.Join(", ", args.Select(a => a is AndroidJavaObject j ? j.javaName : a)) + ")");
			Debug.Log("Android: " + call);
			if (typeof(T) == typeof(string))
				return (T)(object)call;
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(call) : default(T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(className) { }
	}
}
