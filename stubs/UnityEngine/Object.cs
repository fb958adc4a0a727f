// Stand-in for Unity's scene objects (Object, GameObject, Component, Behaviour, MonoBehaviour, Transform): a plain scene model, not the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		static int lastId;
		internal int id = ++lastId;
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b) {
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public static void Destroy(Object obj) {
			if (obj != null) Player.destroyQueue.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target) {
			GameObject go = target as GameObject ?? (target as Component).gameObject;
			go.kept = true;
		}

		public static Object Instantiate(Object original) {
			// Only a GameObject can be copied here; Unity's Instantiate also takes a component and
			// then returns the matching component of the copy.
			return Player.Copy((GameObject)original, null, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			return Player.Copy((GameObject)original, position, rotation);
		}

		public static Object[] FindObjectsOfType(Type type) {
			List<Component> found = new List<Component>();
			foreach (GameObject go in Player.objects) {
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components) {
					if (type.IsInstanceOfType(c)) found.Add(c);
				}
			}
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
			return (Object[])result;
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		internal bool active = true;
		readonly Transform ownTransform;
		public string tag = "Untagged";

		public GameObject(string name) {
			this.name = name;
			ownTransform = new Transform();
			ownTransform.owner = this;
			Player.objects.Add(this);
		}

		public Transform transform { get { return ownTransform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }

		// Activating an object wakes the components in it that never woke.
		public void SetActive(bool value) {
			if (active == value) return;
			active = value;
			if (activeInHierarchy) Player.WakeTree(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.owner = this;
			components.Add(c);
			if (activeInHierarchy) Player.Wake(c);
			return c;
		}

		public T GetComponent<T>() where T : class {
			foreach (Component c in components) {
				T found = c as T;
				if (found != null) return found;
			}
			return null;
		}

		public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			// Scripts on an inactive object still receive the message here, whereas Unity sends no
			// message to an inactive object.
			if (!Player.Send(this, methodName) && options == SendMessageOptions.RequireReceiver) {
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		// Only active objects are found, as in Unity.
		public static GameObject Find(string name) {
			// The name is compared whole, so a slash-separated path is not walked through the
			// hierarchy as Unity does.
			foreach (GameObject go in Player.objects) {
				if (go.name == name && go.activeInHierarchy) return go;
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			foreach (GameObject go in Player.objects) {
				if (go.tag == tag && go.activeInHierarchy) return go;
			}
			return null;
		}
	}

	public class Component : Object {
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public Collider2D collider2D { get { return owner.collider2D; } }
		public Renderer renderer { get { return owner.renderer; } }
		public AudioSource audio { get { return owner.GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : class {
			return owner.GetComponent<T>();
		}

		public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			owner.SendMessage(methodName, options);
		}

		// The engine's own components copy their whole state; scripts copy public fields (Player.Copy).
		internal virtual Component Clone() {
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoke;
		internal bool started;

		public void Invoke(string methodName, float time) {
			Player.invokes.Add(new Player.Pending { target = this, method = methodName, due = Player.time + time, rate = -1 });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			Player.invokes.Add(new Player.Pending { target = this, method = methodName, due = Player.time + time, rate = repeatRate });
		}

		public void CancelInvoke() {
			Player.invokes.RemoveAll(p => p.target == this);
		}
	}

	// position is world; a child keeps its offset from its parent (translation only).
	public class Transform : Component {
		Vector3 localPosition;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localScale { get; set; } = Vector3.one;
		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = world;
			}
		}
	}
}
