// Stand-in for Unity's UI (not Unity's code): graphics hold what they show; a Text builds one
// quad (6 vertices) per character, line breaks included, and runs its mesh effects when rebuilt.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events {
	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent<T0> {
		List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
		public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
		public void Invoke(T0 arg0) {
			foreach (UnityAction<T0> call in listeners.ToList())
				call(arg0);
		}
	}
}

namespace UnityEngine.UI {
	public struct UIVertex {
		public Vector3 position;
	}

	public class VertexHelper {
		List<UIVertex> stream = new List<UIVertex>();
		public void Clear() { stream.Clear(); }
		public void GetUIVertexStream(List<UIVertex> output) {
			output.Clear();
			output.AddRange(stream);
		}
		public void AddUIVertexTriangleStream(List<UIVertex> verts) { stream.AddRange(verts); }
		internal List<UIVertex> vertices() { return new List<UIVertex>(stream); }
	}

	public abstract class Graphic : MonoBehaviour {
		/// <summary>The mesh last built (the host's read-out; nothing is drawn).</summary>
		public List<UIVertex> vertices { get; private set; } = new List<UIVertex>();
		public RectTransform rectTransform { get { return (RectTransform)transform; } }

		public void SetVerticesDirty() {
			VertexHelper vh = new VertexHelper();
			OnPopulateMesh(vh);
			foreach (BaseMeshEffect effect in gameObject.components.OfType<BaseMeshEffect>())
				effect.ModifyMesh(vh);
			vertices = vh.vertices();
		}

		protected virtual void OnPopulateMesh(VertexHelper vh) { }
	}

	public class Image : Graphic {
		public Sprite sprite;
	}

	public class Text : Graphic {
		string m_Text = "";
		public int fontSize = 14;
		public TextAnchor alignment = TextAnchor.UpperLeft;

		public string text {
			get { return m_Text; }
			set {
				m_Text = value ?? "";
				SetVerticesDirty();
			}
		}

		/// <summary>Each character is fontSize/2 wide and each line fontSize high, laid from the left.</summary>
		protected override void OnPopulateMesh(VertexHelper vh) {
			List<UIVertex> quads = new List<UIVertex>();
			// Every character, line breaks included, gets a fixed advance of fontSize/2 and
			// alignment is ignored, where Unity lays text out by the font's glyph metrics and
			// aligns it.
			float w = fontSize / 2f;
			int column = 0, line = 0;
			foreach (char c in m_Text) {
				float x = column * w, y = -line * fontSize;
				foreach (var p in new[] { (0f, 0f), (w, 0f), (w, -fontSize), (w, -fontSize), (0f, -fontSize), (0f, 0f) })
					quads.Add(new UIVertex { position = new Vector3(x + p.Item1, y + p.Item2) });
				if (c == '\n') {
					column = 0;
					line++;
				} else {
					column++;
				}
			}
			vh.AddUIVertexTriangleStream(quads);
		}
	}

	public class InputField : MonoBehaviour {
		public class SubmitEvent : UnityEngine.Events.UnityEvent<string> { }
		public string text = "";
		public bool interactable = true;
		public SubmitEvent onEndEdit = new SubmitEvent();
	}

	public abstract class BaseMeshEffect : MonoBehaviour {
		protected Graphic graphic { get { return GetComponent<Graphic>(); } }
		public bool IsActive() { return enabled && gameObject.activeInHierarchy; }
		protected virtual void OnEnable() {
			if (graphic != null)
				graphic.SetVerticesDirty();
		}
		public abstract void ModifyMesh(VertexHelper vh);
	}
}
