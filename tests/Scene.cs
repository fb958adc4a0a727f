using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in holds one static scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Lays out the objects a level would hold, as a scene load does (built inactive, fields set, then
/// activated), and drives the player. Each test starts from an empty scene and a fresh run.
/// </summary>
public class Scene {
	public Scene () {
		Player.Reset();
		Player.LevelLoaded = null;
		// A new run of the game: the scripts' static fields start over.
		foreach (Type t in typeof(Sound).Assembly.GetTypes()) {
			bool reset = false;
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)) {
				if (f.IsLiteral || f.IsInitOnly || t.ContainsGenericParameters) continue;
				f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
				reset = true;
			}
			if (reset && t.TypeInitializer != null) t.TypeInitializer.Invoke(null, null);
		}
	}

	public static GameObject Obj (string name, float x = 0, float y = 0) {
		GameObject go = new GameObject(name);
		go.SetActive(false);
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	// A 1 x 1 item: collider, sprite and animator.
	public static GameObject Box (string name, float x = 0, float y = 0) {
		GameObject go = Obj(name, x, y);
		go.AddComponent<BoxCollider2D>();
		go.AddComponent<SpriteRenderer>();
		go.AddComponent<Animator>();
		return go;
	}

	public static void On (params GameObject[] objects) {
		foreach (GameObject go in objects) go.SetActive(true);
	}

	public static GameObject Child (GameObject go, GameObject parent) {
		go.transform.parent = parent.transform;
		return go;
	}

	public static Camera Cam () {
		GameObject go = Obj("Main Camera");
		go.tag = "MainCamera";
		go.transform.position = new Vector3(0, 0, -10);
		Camera cam = go.AddComponent<Camera>();
		On(go);
		return cam;
	}

	public static AudioClip Clip (string name, float length = 1) {
		return new AudioClip { name = name, length = length };
	}

	// "BG": the Sound object kept across levels, with its three sources; unless asked not to, it has
	// come through the splash, so the level is laid out after it.
	public static Sound BG (bool splash = true) {
		GameObject go = Obj("BG");
		Sound s = go.AddComponent<Sound>();
		s.audioBG = go.AddComponent<AudioSource>();
		s.audioClick = go.AddComponent<AudioSource>();
		s.audio_NPT = go.AddComponent<AudioSource>();
		s.soundBG = new[] { Clip("music0", 60), Clip("music1", 60) };
		s.audioBG.clip = s.soundBG[0];
		s.audioClick.clip = Clip("click");
		s.audio_NPT.clip = Clip("npt", 3);
		On(go);
		if (splash) Player.Run(5.1f);
		return s;
	}

	// A SoundEffect with a clip in each slot, named after it.
	public static SoundEffect Effects (GameObject go) {
		go.AddComponent<AudioSource>();
		SoundEffect fx = go.AddComponent<SoundEffect>();
		foreach (FieldInfo f in typeof(SoundEffect).GetFields()) {
			if (f.FieldType == typeof(AudioClip)) f.SetValue(fx, Clip(f.Name));
		}
		fx.audio_DoneAction = new[] { Clip("done") };
		return fx;
	}

	public static SoundEffect BGScreen () {
		GameObject go = Obj("BGScreen");
		SoundEffect fx = Effects(go);
		On(go);
		return fx;
	}

	// The baby: BabyState with its own SoundEffect and the head, mouth and eye animators.
	public static BabyState Baby (float x = 0, float y = 0) {
		GameObject go = Obj("Baby", x, y);
		Effects(go);
		BabyState baby = go.AddComponent<BabyState>();
		baby.HeadAni = go.AddComponent<Animator>();
		baby.MouthAni = Child(Obj("Mouth"), go).AddComponent<Animator>();
		baby.EyeAni = Child(Obj("Eye"), go).AddComponent<Animator>();
		On(go, baby.MouthAni.gameObject, baby.EyeAni.gameObject);
		return baby;
	}

	public static int State (GameObject go) {
		return go.GetComponent<Animator>().GetInteger("state");
	}

	public static bool Plays (SoundEffect fx, AudioClip clip) {
		return fx.audio.clip == clip && fx.audio.isPlaying;
	}

	public static void Tap (float x, float y) {
		Player.Press(new Vector2(x, y));
		Player.Frame();
		Player.Release();
		Player.Frame();
	}

	// Presses at one point and moves the pointer to another, then a frame for the triggers.
	public static void Drag (float x, float y, float toX, float toY) {
		Player.Press(new Vector2(x, y));
		Player.Frame();
		Player.Move(new Vector2(toX, toY));
		Player.Frame();
		Player.Frame();
	}

	// A locked tool with its hint: ActiveToPlay unlocks it.
	public static ActiveToPlay Tool () {
		GameObject go = Box("Tool", 9, 9);
		go.collider2D.enabled = false;
		go.GetComponent<SpriteRenderer>().color = new Color(0.5f, 0.5f, 0.5f, 1);
		ActiveToPlay tool = go.AddComponent<ActiveToPlay>();
		tool.Help = Obj("ToolHelp");
		On(go);
		return tool;
	}

	public static bool Unlocked (ActiveToPlay tool) {
		return tool.collider2D.enabled && tool.Help.activeSelf;
	}

	// A Drap item that snaps back to where it stands.
	public static DrapItem Drap (GameObject go) {
		DrapItem item = go.AddComponent<DrapItem>();
		item.typeAction = DrapItem.TypeAction.Drap;
		item.positionDefaultToUse = go.transform.position;
		return item;
	}

	public static T Drap<T> (GameObject go) where T : MonoBehaviour, new() {
		Drap(go);
		return go.AddComponent<T>();
	}
}
