// Stand-in for Unity's player loop: the host API (Player) that runs frames, the pointer, messages, copies and level loads.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Player {
		internal class Pending {
			public MonoBehaviour target;
			public string method;
			public double due;
			public float rate;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static double time;
		internal static double unscaledTime;
		internal static string levelToLoad;

		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();
		static bool hasPointer, downNext, upNext;
		static KeyCode keyNext;
		internal static bool mouseDown, mouseUp;
		internal static KeyCode keyDown;
		internal static Vector3 mousePosition;
		static Collider2D pressed, hovered;

		// Called after Application.LoadLevel has emptied the scene, so the host can lay out that level.
		public static Action<string> LevelLoaded;

		public static void Reset() {
			foreach (GameObject go in objects.ToArray()) Remove(go);
			objects.Clear();
			destroyQueue.Clear();
			invokes.Clear();
			touching.Clear();
			levelToLoad = null;
			hasPointer = downNext = upNext = mouseDown = mouseUp = false;
			keyNext = keyDown = KeyCode.None;
			pressed = hovered = null;
			time = unscaledTime = 0;
			Time.timeScale = 1;
			AudioListener.pause = false;
			PlayerPrefs.values.Clear();
			Application.loadedLevelName = "";
			Application.lastURL = null;
		}

		public static void Press(Vector2 world) {
			Move(world);
			downNext = true;
		}

		public static void Move(Vector2 world) {
			Camera cam = Camera.main;
			Vector3 point = new Vector3(world.x, world.y, 0);
			mousePosition = cam == null ? point : cam.WorldToScreenPoint(point);
			hasPointer = true;
		}

		public static void Release() {
			upNext = true;
		}

		public static void PressKey(KeyCode key) {
			keyNext = key;
		}

		public static void Run(float seconds) {
			int frames = (int)Math.Ceiling(seconds * 60 - 0.001);
			for (int i = 0; i < frames; i++) Frame();
		}

		public static void Frame(float seconds = 1f / 60) {
			mouseDown = downNext;
			mouseUp = upNext;
			keyDown = keyNext;
			downNext = upNext = false;
			keyNext = KeyCode.None;
			unscaledTime += seconds;
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;

			foreach (MonoBehaviour mb in Behaviours()) {
				if (!mb.started && Runs(mb)) {
					mb.started = true;
					Call(mb, "Start");
				}
			}
			Triggers();
			Mouse();
			foreach (MonoBehaviour mb in Behaviours()) {
				if (mb.started && Runs(mb)) Call(mb, "Update");
			}
			RunInvokes();
			EndOfFrame();
			mouseDown = mouseUp = false;
			keyDown = KeyCode.None;
		}

		static bool Runs(MonoBehaviour mb) {
			return mb.awoke && mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy;
		}

		static List<MonoBehaviour> Behaviours() {
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects) {
				foreach (Component c in go.components) {
					if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
				}
			}
			return list;
		}

		internal static void Wake(Component c) {
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || mb.awoke) return;
			// Only Awake is called when a script wakes; Unity also sends OnEnable then, and
			// OnDisable on deactivation, which this stub never sends.
			mb.awoke = true;
			Call(mb, "Awake");
		}

		internal static void WakeTree(GameObject go) {
			foreach (Component c in go.components.ToArray()) {
				if (go.activeInHierarchy) Wake(c);
			}
			foreach (Transform child in go.transform.children.ToArray()) {
				if (child.gameObject.activeInHierarchy) WakeTree(child.gameObject);
			}
		}

		// Calls a message method by name, of any access, with no argument or with the given one.
		internal static bool Call(Component c, string name, object argument = null) {
			Type type = c.GetType();
			var key = (type, name, argument != null);
			MethodInfo method;
			if (!methods.TryGetValue(key, out method)) {
				for (Type t = type; t != null && method == null; t = t.BaseType) {
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == (argument == null ? 0 : 1));
				}
				methods[key] = method;
			}
			if (method == null) return false;
			// A message method that returns IEnumerator only creates its iterator here and none of
			// its body runs, whereas Unity runs such a Start as a coroutine.
			method.Invoke(c, BindingFlags.DoNotWrapExceptions, null, argument == null ? null : new[] { argument }, null);
			return true;
		}

		// Sends a message to every script of the object, disabled ones included; true if one had it.
		internal static bool Send(GameObject go, string name, object argument = null) {
			bool received = false;
			foreach (Component c in go.components.ToArray()) {
				if (c is MonoBehaviour) received |= Call(c, name, argument);
			}
			return received;
		}

		static List<Collider2D> Colliders() {
			List<Collider2D> list = new List<Collider2D>();
			foreach (GameObject go in objects) {
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components) {
					Collider2D col = c as Collider2D;
					if (col != null && col.enabled) list.Add(col);
				}
			}
			return list;
		}

		static void Triggers() {
			// Overlaps are checked once per frame on axis-aligned boxes between any enabled
			// colliders; Unity sends trigger messages only when a collider is a trigger and a
			// Rigidbody2D is involved, and it steps physics on its fixed timestep.
			List<Collider2D> cols = Colliders();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			List<(Collider2D, Collider2D, string)> calls = new List<(Collider2D, Collider2D, string)>();
			for (int i = 0; i < cols.Count; i++) {
				for (int j = i + 1; j < cols.Count; j++) {
					if (cols[i].gameObject == cols[j].gameObject || !cols[i].Overlaps(cols[j])) continue;
					var pair = (cols[i], cols[j]);
					now.Add(pair);
					calls.Add((cols[i], cols[j], touching.Contains(pair) ? "OnTriggerStay2D" : "OnTriggerEnter2D"));
				}
			}
			foreach (var pair in touching) {
				if (!now.Contains(pair)) calls.Add((pair.Item1, pair.Item2, "OnTriggerExit2D"));
			}
			touching = now;
			foreach (var (a, b, message) in calls) {
				if (a != null && b != null) {
					Send(a.gameObject, message, b);
					Send(b.gameObject, message, a);
				}
			}
		}

		// The collider drawn on top under the pointer: highest sortingOrder, then the newest object.
		static Collider2D TopAt(Vector2 point) {
			Collider2D top = null;
			foreach (Collider2D col in Colliders()) {
				if (!col.OverlapPoint(point)) continue;
				if (top == null || Order(col) > Order(top) || (Order(col) == Order(top) && col.gameObject.id > top.gameObject.id)) top = col;
			}
			return top;
		}

		static int Order(Collider2D col) {
			Renderer r = col.renderer;
			return r == null ? 0 : r.sortingOrder;
		}

		static void Mouse() {
			if (!hasPointer) return;
			Camera cam = Camera.main;
			Vector3 world = cam == null ? mousePosition : cam.ScreenToWorldPoint(mousePosition);
			Vector2 point = new Vector2(world.x, world.y);
			Collider2D top = TopAt(point);
			if (top != hovered) {
				if (hovered != null) Send(hovered.gameObject, "OnMouseExit");
				hovered = top;
				if (top != null) Send(top.gameObject, "OnMouseEnter");
			}
			if (mouseDown) {
				pressed = top;
				if (top != null) Send(top.gameObject, "OnMouseDown");
			}
			if (mouseUp && pressed != null) {
				Collider2D target = pressed;
				pressed = null;
				Send(target.gameObject, "OnMouseUp");
				if (target.OverlapPoint(point)) Send(target.gameObject, "OnMouseUpAsButton");
			}
		}

		static void RunInvokes() {
			while (true) {
				Pending next = null;
				foreach (Pending p in invokes) {
					if (p.due <= time + 1e-4 && (next == null || p.due < next.due)) next = p;
				}
				if (next == null) return;
				if (next.rate > 0) next.due += next.rate;
				else invokes.Remove(next);
				Call(next.target, next.method);
			}
		}

		static void EndOfFrame() {
			foreach (Object obj in destroyQueue.ToArray()) {
				if (obj is GameObject) Remove((GameObject)obj);
				else if (obj is Component) RemoveComponent((Component)obj);
			}
			destroyQueue.Clear();
			if (levelToLoad == null) return;
			string level = levelToLoad;
			levelToLoad = null;
			foreach (GameObject go in objects.ToArray()) {
				if (go.transform.parent == null && !go.kept) Remove(go);
			}
			touching.Clear();
			pressed = hovered = null;
			Application.loadedLevelName = level;
			if (LevelLoaded != null) LevelLoaded(level);
		}

		// Destroying a GameObject takes its children; their invokes are dropped.
		static void Remove(GameObject go) {
			// No OnDisable or OnDestroy message reaches the removed scripts, while Unity sends
			// both.
			if (go.destroyed) return;
			foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
			foreach (Component c in go.components.ToArray()) RemoveComponent(c);
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			go.destroyed = go.transform.destroyed = true;
			objects.Remove(go);
		}

		static void RemoveComponent(Component c) {
			c.destroyed = true;
			c.gameObject.components.Remove(c);
			invokes.RemoveAll(p => p.target == c);
		}

		// Instantiate: a copy of the object, its children and components; references into the copied
		// hierarchy point at the copies. Scripts get their public fields, private ones start fresh.
		internal static GameObject Copy(GameObject original, Vector3? position, Quaternion? rotation) {
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(original, null, map);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position ?? original.transform.position;
			copy.transform.rotation = rotation ?? original.transform.rotation;
			foreach (KeyValuePair<Object, Object> pair in map) {
				if (pair.Key is MonoBehaviour) CopyFields(pair.Key, pair.Value, map);
				GameObject source = pair.Key as GameObject;
				if (source != null) ((GameObject)pair.Value).active = source.activeSelf;
			}
			if (copy.activeInHierarchy) WakeTree(copy);
			return copy;
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map) {
			GameObject copy = new GameObject(source.name);
			copy.active = false;
			copy.tag = source.tag;
			copy.transform.parent = parent;
			copy.transform.position = source.transform.position;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.rotation = source.transform.rotation;
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component c in source.components) {
				Component made = c is MonoBehaviour ? (Component)Activator.CreateInstance(c.GetType()) : c.Clone();
				made.owner = copy;
				copy.components.Add(made);
				map[c] = made;
			}
			foreach (Transform child in source.transform.children) CopyTree(child.gameObject, copy.transform, map);
			return copy;
		}

		static void CopyFields(Object source, Object target, Dictionary<Object, Object> map) {
			((Behaviour)target).enabled = ((Behaviour)source).enabled;
			for (Type t = source.GetType(); t != typeof(MonoBehaviour); t = t.BaseType) {
				// Non-public fields marked SerializeField are not copied, while public ones marked
				// NonSerialized or of unserializable types are, the reverse of what Unity's
				// Instantiate does.
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)) {
					f.SetValue(target, Remap(f.GetValue(source), map));
				}
			}
		}

		static object Remap(object value, Dictionary<Object, Object> map) {
			Object obj = value as Object;
			Object mapped;
			if ((object)obj != null && map.TryGetValue(obj, out mapped)) return mapped;
			Array array = value as Array;
			if (array == null) return value;
			Array copy = (Array)array.Clone();
			for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
			return copy;
		}
	}
}
