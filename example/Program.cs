using System;
using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Does the player's part: lays out the first scene and, as each level loads, the objects that
/// level's scripts look up, then taps through from the splash to the first level.
/// </summary>
public static class Program {
	public static int Main () {
		Player.Reset();
		Player.LevelLoaded = LayOut;
		MainCamera();
		GameObject bg = Make("BG", 0, 0);
		Sound sound = bg.AddComponent<Sound>();
		sound.audioBG = bg.AddComponent<AudioSource>();
		sound.audioClick = bg.AddComponent<AudioSource>();
		sound.audio_NPT = bg.AddComponent<AudioSource>();
		sound.soundBG = new[] { Clip("music", 60), Clip("music2", 60) };
		sound.audioBG.clip = sound.soundBG[0];
		sound.audioClick.clip = Clip("click", 0.2f);
		sound.audio_NPT.clip = Clip("npt", 3);
		GameObject ads = Make("LoadAdsApp", 0, 0);
		ads.AddComponent<MyAdsManager>();
		ads.AddComponent<LoadRemotePolicy>();
		ads.AddComponent<TestConnect>();
		ads.AddComponent<LoadXmlImage>();
		UnityEngine.Object.DontDestroyOnLoad(ads);
		bg.SetActive(true);
		ads.SetActive(true);

		Until("Home");
		Tap("MoreGame");
		Tap("Play");
		Until("SelectScreen");
		Tap("PlayGame1");
		Until("Loading");
		Until("Play1");
		return 0;
	}

	// An object built inactive, as a scene load does, to be activated once its fields are set.
	static GameObject Make (string name, float x, float y) {
		GameObject go = new GameObject(name);
		go.SetActive(false);
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	static AudioClip Clip (string name, float length) {
		return new AudioClip { name = name, length = length };
	}

	static GameObject MainCamera () {
		GameObject cam = Make("Main Camera", 0, 0);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.SetActive(true);
		return cam;
	}

	static void Button (string name, float x, float y) {
		GameObject button = Make(name, x, y);
		button.AddComponent<BoxCollider2D>();
		button.AddComponent<ButtonControl>().MethodCallback = name;
		button.SetActive(true);
	}

	static void LayOut (string level) {
		if (level == "Home") {
			GameObject cam = MainCamera();
			cam.SetActive(false);
			cam.AddComponent<FullScreen>().EnableBanner = true;
			cam.SetActive(true);
			GameObject screen = Make("BGScreen", 0, 0);
			screen.AddComponent<AudioSource>();
			screen.AddComponent<SoundEffect>().audio_start = Clip("start", 2);
			screen.SetActive(true);
			Button("Play", 0, -1);
			Button("MoreGame", 3, -1);
		} else if (level == "SelectScreen") {
			MainCamera();
			Button("PlayGame1", 0, 0);
		} else if (level == "Loading") {
			GameObject image = Make("ImageLoad", 0, 0);
			image.AddComponent<Animator>();
			image.SetActive(true);
			Make("Canvas", 0, 0).SetActive(true);
			Make("Loading", 0, 0).AddComponent<Loading>().gameObject.SetActive(true);
		} else if (level == "Play1") {
			MainCamera();
		}
	}

	// Runs frames until the level has loaded and started, then tells of it and of the banner.
	static void Until (string level) {
		for (int i = 0; i < 60 * 60 && Application.loadedLevelName != level; i++) Player.Frame();
		if (Application.loadedLevelName != level) throw new Exception(level + " never loaded");
		Player.Frame();
		Console.WriteLine("Level " + level + ", banner " + (BannerView.Latest.IsShowing ? "shown" : "hidden"));
	}

	static void Tap (string name) {
		Vector3 at = GameObject.Find(name).transform.position;
		Player.Press(new Vector2(at.x, at.y));
		Player.Frame();
		Player.Release();
		Player.Frame();
	}
}
