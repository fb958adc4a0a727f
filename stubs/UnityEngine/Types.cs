// Stand-in for Unity's value types and static services (Vector2/3, Quaternion, Color, Time, Input, PlayerPrefs, Application, Debug, Random, AudioListener).
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			t = Math.Clamp(t, 0, 1);
			return a + (b - a) * t;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		// Equal within 1e-5, as Unity compares vectors.
		public static bool operator ==(Vector3 a, Vector3 b) {
			Vector3 d = a - b;
			return d.x * d.x + d.y * d.y + d.z * d.z < 1e-10f;
		}

		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object other) { return other is Vector3 && this == (Vector3)other; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }
		public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	// Kept as Euler angles: the scripts only make rotations, never compose them.
	public struct Quaternion {
		public Vector3 eulerAngles;

		public static Quaternion identity { get { return new Quaternion(); } }

		public static Quaternion Euler(float x, float y, float z) {
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode { None, Escape }

	// The pointer is mouse button 0; a button or key is down or up for the one frame after the host's call.
	public static class Input {
		public static Vector3 mousePosition { get { return Player.mousePosition; } }
		public static bool GetMouseButtonDown(int button) { return button == 0 && Player.mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && Player.mouseUp; }
		public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && Player.keyDown == key; }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key) {
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
		}
	}

	public static class Application {
		public static bool isEditor { get { return false; } }
		public static string loadedLevelName { get; internal set; } = "";
		// The host's view of the last address opened.
		public static string lastURL { get; internal set; }

		// Takes effect at the end of the frame: the scene is emptied and Player.LevelLoaded is called.
		public static void LoadLevel(string name) {
			Player.levelToLoad = name;
		}

		public static void OpenURL(string url) {
			lastURL = url;
			Console.WriteLine("OpenURL " + url);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}

		public static void LogError(object message) {
			Console.Error.WriteLine(message);
		}
	}

	public static class Random {
		static System.Random generator = new System.Random();

		public static int seed { set { generator = new System.Random(value); } }

		public static int Range(int min, int max) {
			return max <= min ? min : generator.Next(min, max);
		}

		public static float Range(float min, float max) {
			return min + (max - min) * (float)(generator.Next(0, 1000001) / 1000000.0);
		}
	}

	public static class AudioListener {
		public static bool pause;
	}
}
