// Stand-in for Unity's built-in components and assets (Camera, AudioSource, AudioClip, Sprite, SpriteRenderer, Animator, BoxCollider2D, Rigidbody2D, ParticleSystem): state only, nothing is drawn or heard.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	// An orthographic camera over a 1280 x 768 pixel screen.
	public class Camera : Behaviour {
		const float pixelWidth = 1280, pixelHeight = 768;
		float fixedAspect;
		public float orthographicSize = 5;

		public float aspect {
			get { return fixedAspect > 0 ? fixedAspect : pixelWidth / pixelHeight; }
			set { fixedAspect = value; }
		}

		// The active camera tagged "MainCamera".
		public static Camera main {
			get {
				foreach (GameObject go in Player.objects) {
					Camera cam = go.tag == "MainCamera" && go.activeInHierarchy ? go.GetComponent<Camera>() : null;
					if (cam != null && cam.enabled) return cam;
				}
				return null;
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 p) {
			Vector3 at = transform.position;
			// Only an unrotated orthographic view is modeled: camera rotation and perspective play
			// no part, unlike in Unity.
			return new Vector3(at.x + (p.x / pixelWidth - 0.5f) * 2 * orthographicSize * aspect,
				at.y + (p.y / pixelHeight - 0.5f) * 2 * orthographicSize, at.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p) {
			Vector3 at = transform.position;
			return new Vector3(((p.x - at.x) / (2 * orthographicSize * aspect) + 0.5f) * pixelWidth,
				((p.y - at.y) / (2 * orthographicSize) + 0.5f) * pixelHeight, p.z - at.z);
		}
	}

	public class Sprite : Object {
	}

	public class AudioClip : Object {
		/// <summary>
		/// Length is settable and defaults to one second here; in Unity it is read-only and comes
		/// from the clip's audio data.
		/// </summary>
		public float length { get; set; } = 1;
	}

	// A clip that does not loop stops after its length, in unscaled time.
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		bool playing;
		double startAt;

		public bool isPlaying {
			get {
				if (!playing || clip == null) return false;
				double played = Player.unscaledTime - startAt;
				return played >= -1e-4 && (loop || played < clip.length);
			}
		}

		public void Play() {
			PlayDelayed(0);
		}

		public void PlayDelayed(float delay) {
			playing = true;
			startAt = Player.unscaledTime + delay;
		}

		public void Stop() {
			playing = false;
		}
	}

	public class Renderer : Component {
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = Color.white;
	}

	// Keeps its integer parameters and plays no clips; animation events are the host's SendMessage calls.
	public class Animator : Behaviour {
		Dictionary<string, int> integers = new Dictionary<string, int>();
		public float speed = 1;

		public void SetInteger(string name, int value) {
			integers[name] = value;
		}

		public int GetInteger(string name) {
			int value;
			return integers.TryGetValue(name, out value) ? value : 0;
		}

		internal override Component Clone() {
			Animator copy = (Animator)base.Clone();
			copy.integers = new Dictionary<string, int>(integers);
			return copy;
		}
	}

	public abstract class Collider2D : Behaviour {
		internal abstract void Bounds(out float minX, out float minY, out float maxX, out float maxY);

		public bool OverlapPoint(Vector2 point) {
			if (!enabled || !gameObject.activeInHierarchy) return false;
			float minX, minY, maxX, maxY;
			Bounds(out minX, out minY, out maxX, out maxY);
			return point.x >= minX && point.x <= maxX && point.y >= minY && point.y <= maxY;
		}

		internal bool Overlaps(Collider2D other) {
			float aMinX, aMinY, aMaxX, aMaxY, bMinX, bMinY, bMaxX, bMaxY;
			Bounds(out aMinX, out aMinY, out aMaxX, out aMaxY);
			other.Bounds(out bMinX, out bMinY, out bMaxX, out bMaxY);
			return aMinX < bMaxX && bMinX < aMaxX && aMinY < bMaxY && bMinY < aMaxY;
		}
	}

	// A world box at the object's position, scaled by the object's own localScale.
	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2(1, 1);

		internal override void Bounds(out float minX, out float minY, out float maxX, out float maxY) {
			Vector3 at = transform.position;
			Vector3 scale = transform.localScale;
			// A parent's scale and the object's rotation are ignored here, while Unity's box
			// follows the full world transform.
			float halfWidth = size.x * Math.Abs(scale.x) / 2, halfHeight = size.y * Math.Abs(scale.y) / 2;
			minX = at.x - halfWidth;
			maxX = at.x + halfWidth;
			minY = at.y - halfHeight;
			maxY = at.y + halfHeight;
		}
	}

	public class Rigidbody2D : Component {
		public float gravityScale = 1;
	}

	public class ParticleSystem : Component {
		public bool loop = true;
		public float time;
		public float startLifetime = 5;
		public float duration = 5;
	}
}
