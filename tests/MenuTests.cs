/*
 * Covers the menu flow: splash, intro audio, touch effect, scene music, sound setting, menu
 * buttons, the level cart, loading cases, the ads manager, full-screen setup, the back key and the
 * promo image. Watch hooks Player.LevelLoaded so a test can read the last requested level name,
 * and ad behaviour is read from the BannerView and InterstitialAd fakes. PlayerPrefs keys carry
 * state between components: IsSound 1 means sound off, and Scene picks the level that the loading
 * components load.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Scene {
	string loaded;

	/// <summary>
	/// Records each level-load request in loaded; tests check it before and after a timed run to
	/// pin the load moment.
	/// </summary>
	void Watch () {
		Player.LevelLoaded = level => loaded = level;
	}

	[Fact]
	public void J1_SplashPlaysItsSoundThenTheMusicAndLoadsHome () {
		Cam();
		Sound sound = BG(false);
		Watch();
		Player.Frame();
		// audio_NPT plays first while the music waits; Home loads between 4.9 and 5.1, and the
		// music starts with it.
		Assert.True(sound.audio_NPT.isPlaying && !sound.audioBG.isPlaying);
		Player.Run(4.9f);
		Assert.Null(loaded);
		Player.Run(0.2f);
		Assert.Equal("Home", loaded);
		Assert.True(sound.audioBG.isPlaying);
		Assert.NotNull(GameObject.Find("BG"));
	}

	[Fact]
	public void J1_IntroPlaysOneAndAHalfSecondsAfterStart () {
		GameObject go = Obj("Intro");
		go.AddComponent<AudioSource>().clip = Clip("intro", 5);
		go.AddComponent<intro>();
		On(go);
		// The clip starts between 1.4 and 1.6 after start.
		Player.Run(1.4f);
		Assert.False(go.GetComponent<AudioSource>().isPlaying);
		Player.Run(0.2f);
		Assert.True(go.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void J2_EveryPressCopiesTheTouchEffectThere () {
		Sound sound = BG();
		Cam();
		sound.particlesTouch = Obj("Touch", 5, 5);
		On(sound.particlesTouch);
		// A press at (2, 3) copies particlesTouch to the press point, leaving the original at (5,
		// 5).
		Player.Press(new Vector2(2, 3));
		Player.Frame();
		Assert.Equal(new Vector3(2, 3, 0), GameObject.Find("Touch(Clone)").transform.position);
	}

	[Fact]
	public void J3_SceneSoundPicksTheMusicAndPlaysItsStartClipLater () {
		Sound sound = BG();
		GameObject go = Obj("BGScreen");
		SoundEffect fx = Effects(go);
		// indexSoundBG 1 chooses soundBG[1] as the music; timdelay 2 delays audio_start until
		// between 1.9 and 2.1.
		fx.indexSoundBG = 1;
		fx.timdelay = 2;
		On(go);
		Assert.True(sound.audioBG.clip == sound.soundBG[1] && sound.audioBG.isPlaying);
		Player.Run(1.9f);
		Assert.False(fx.audio.isPlaying);
		Player.Run(0.2f);
		Assert.True(Plays(fx, fx.audio_start));
	}

	[Fact]
	public void J3_PlayMethodsRespectTheSoundSwitchAndSomeWaitForTheClipPlaying () {
		SoundEffect fx = BGScreen();
		// Cry is issued first and loops; Star, Lau and Beatyful do not replace it while it plays.
		fx.PlayAudioCry();
		fx.PlayAudioStar();
		fx.PlayAudioLau();
		fx.PlayAudioBeatyful();
		Assert.True(Plays(fx, fx.audio_BabyCry) && fx.audio.loop);
		// Smile does replace it and turns looping off.
		fx.PlayAudioSmile();
		Assert.True(Plays(fx, fx.audio_BabySmile) && !fx.audio.loop);
		fx.StopAudioEffect();
		// With IsSound 1 the drum stays silent.
		PlayerPrefs.SetInt("IsSound", 1);
		fx.PlayAudioDrum();
		Assert.False(fx.audio.isPlaying);
	}

	[Fact]
	public void J4_SoundSettingTogglesTheMusicAndItsIcon () {
		Sound sound = BG();
		Cam();
		GameObject go = Box("SoundSetting");
		SoundSetting setting = go.AddComponent<SoundSetting>();
		setting.sprite_music = new Sprite();
		setting.sprite_nomusic = new Sprite();
		On(go);
		// Each tap flips IsSound between 1 and 0, swapping the sprite and the music and playing
		// the click.
		Tap(0, 0);
		Assert.Equal(1, PlayerPrefs.GetInt("IsSound"));
		Assert.Same(setting.sprite_nomusic, go.GetComponent<SpriteRenderer>().sprite);
		Assert.True(!sound.audioBG.isPlaying && sound.audioClick.isPlaying);
		Tap(0, 0);
		Assert.Equal(0, PlayerPrefs.GetInt("IsSound"));
		Assert.Same(setting.sprite_music, go.GetComponent<SpriteRenderer>().sprite);
		Assert.True(sound.audioBG.isPlaying);
	}

	/// <summary>
	/// MethodCallback selects what a tap does; these tests use Play, MoreGame, PlayGame3 and
	/// gotoLink.
	/// </summary>
	static GameObject Button (string callback) {
		GameObject go = Box(callback);
		go.AddComponent<ButtonControl>().MethodCallback = callback;
		On(go);
		return go;
	}

	[Fact]
	public void J5_MenuButtonGrowsOnHoverAndItsTapClicksAndCallsBack () {
		Sound sound = BG();
		Cam();
		Watch();
		On(Obj("LoadAdsApp").AddComponent<MyAdsManager>().gameObject);
		GameObject play = Button("Play");
		// Hovering over the button grows it to scale 1.1.
		Player.Move(new Vector2(0, 0));
		Player.Frame();
		Assert.Equal(new Vector3(1.1f, 1.1f, 1), play.transform.localScale);
		MyAdsManager.ShowBanner();
		// Tapping Play clicks, loads SelectScreen, sets Scene to 0 and hides the banner shown just
		// before.
		Tap(0, 0);
		Assert.True(sound.audioClick.isPlaying);
		Assert.Equal("SelectScreen", loaded);
		Assert.Equal(0, PlayerPrefs.GetInt("Scene"));
		Assert.False(BannerView.Latest.IsShowing);
	}

	[Fact]
	public void J5_MoreGameAndPlayGameButtons () {
		Watch();
		Cam();
		Button("MoreGame");
		Tap(0, 0);
		Assert.Equal(MyAdsManager.myURL, Application.lastURL);
		// The number after PlayGame picks the scene: 3 stores Scene 3, sets UnlockLevel3 and loads
		// Loading.
		Button("PlayGame3");
		Tap(0, 0);
		Assert.Equal("Loading", loaded);
		Assert.Equal(3, PlayerPrefs.GetInt("Scene"));
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockLevel3"));
	}

	[Fact]
	public void J6_CartMovesOneLevelPerArrowTap () {
		Cam();
		PlayerPrefs.SetInt("Scene", 2);
		GameObject cart = Obj("Xe"), view = Obj("CameraOJ"), next = Box("Next", 5, -3), back = Box("Back", -5, -3);
		Xe xe = cart.AddComponent<Xe>();
		xe.posLeft = new float[] { 0, 10, 20, 30, 40, 50 };
		xe.posRight = xe.posLeft;
		xe.CameraOJ = view;
		xe.bts = new[] { next.collider2D, back.collider2D };
		xe.banhxe = new[] { Obj("Wheel").AddComponent<Animator>(), Obj("Wheel").AddComponent<Animator>() };
		xe.particles = new[] { Obj("P1"), Obj("P2") };
		// The arrow sends NextScreen to the cart object when tapped.
		ActiveItem arrow = next.AddComponent<ActiveItem>();
		arrow.OJActive = Obj("Arrow");
		arrow.SendMess = true;
		arrow.OJSendMess = cart;
		arrow.mess = "NextScreen";
		On(cart, next, back);
		Player.Frame();
		Assert.Equal(21, view.transform.position.x);
		Tap(5, -3);
		Assert.True(xe.particles[0].activeSelf && xe.banhxe[0].enabled && !back.collider2D.enabled);
		Player.Run(2.1f);
		Assert.Equal(30, cart.transform.position.x);
		Assert.Equal(31, view.transform.position.x);
		Assert.True(!xe.particles[0].activeSelf && !xe.banhxe[0].enabled && next.collider2D.enabled);
		PlayerPrefs.SetInt("Scene", 5);
		GameObject last = Obj("Xe");
		last.AddComponent<Xe>().posLeft = xe.posLeft;
		On(last);
		Assert.Equal(50, last.transform.position.x);
	}

	// The level select, the loading screen and the ad service, as the loading level holds them.
	static void LoadingLevel (int caseToUse, int scene) {
		// Scene selects the destination in the tests below: 7 gives Minigame, 1 gives Play1, 0
		// gives SelectScreen and 6 gives Man6.
		PlayerPrefs.SetInt("Scene", scene);
		GameObject ads = Obj("LoadAdsApp");
		ads.AddComponent<MyAdsManager>();
		ads.AddComponent<LoadRemotePolicy>().caseToUse = caseToUse;
		GameObject image = Obj("ImageLoad"), loading = Obj("Loading");
		image.AddComponent<Animator>();
		loading.AddComponent<Loading>();
		On(ads, image, Obj("Canvas"), loading);
	}

	[Fact]
	public void J7_LoadingCase1ShowsTheAdThenCountsToLoadTime () {
		Watch();
		LoadingLevel(1, 7);
		// Case 1 shows the ad on the first frame and hides the Canvas; 0.5 later the image
		// animator runs at 0.4 and the Canvas is back; the level loads between about 5.4 and 5.6.
		Player.Frame();
		Assert.Equal(1, InterstitialAd.ShownCount);
		Assert.Null(GameObject.Find("Canvas"));
		Player.Run(0.5f);
		Animator image = GameObject.Find("ImageLoad").GetComponent<Animator>();
		Assert.True(image.enabled && image.speed == 0.4f && GameObject.Find("Canvas") != null);
		Player.Run(4.9f);
		Assert.Null(loaded);
		Player.Run(0.2f);
		Assert.Equal("Minigame", loaded);
	}

	[Fact]
	public void J7_LoadingCase2LoadsWithTheAdAtShowTimeOrWithoutItAtLoadTime () {
		Watch();
		LoadingLevel(2, 1);
		// With an ad available, case 2 loads Play1 between 1.9 and 2.1 and counts one shown ad.
		Player.Run(1.9f);
		Assert.Null(loaded);
		Player.Run(0.2f);
		Assert.Equal("Play1", loaded);
		Assert.Equal(1, InterstitialAd.ShownCount);
		// Three more shows reach the cap of four from J8, so case 2 falls back to loading between
		// 4.9 and 5.1, and the count stays at 4.
		for (int i = 0; i < 3; i++) MyAdsManager.ShowInterStitial();
		loaded = null;
		LoadingLevel(2, 0);
		Player.Run(4.9f);
		Assert.Null(loaded);
		Player.Run(0.2f);
		Assert.Equal("SelectScreen", loaded);
		Assert.Equal(4, InterstitialAd.ShownCount);
	}

	[Fact]
	public void J7_LoadingCase3ShowsTheAdAndLoadsAtOnce () {
		Watch();
		LoadingLevel(3, 6);
		// Case 3 loads on the first frame.
		Player.Frame();
		Assert.Equal("Man6", loaded);
		Assert.Equal(1, InterstitialAd.ShownCount);
	}

	[Fact]
	public void J7_LoadingScreenNextAndShowInterStitialByName () {
		Watch();
		GameObject ads = Obj("LoadAdsApp"), screen = Obj("LoadingScreen");
		ads.AddComponent<MyAdsManager>();
		screen.AddComponent<LoadingScreen>();
		On(ads, screen);
		PlayerPrefs.SetInt("Scene", 2);
		// With Scene 2, Next loads Man2.
		screen.SendMessage("ShowInterStitial");
		screen.SendMessage("Next");
		Player.Frame();
		Assert.Equal(1, InterstitialAd.ShownCount);
		Assert.Equal("Man2", loaded);
	}

	[Fact]
	public void J8_AdsManagerShowsTheBannerAndAtMostFourInterstitials () {
		GameObject ads = Obj("LoadAdsApp");
		ads.AddComponent<MyAdsManager>();
		On(ads);
		BannerView banner = BannerView.Latest;
		// The banner exists after start but is not shown until ShowBanner.
		Player.Frame();
		Assert.False(banner.IsShowing);
		MyAdsManager.ShowBanner();
		Assert.True(banner.IsShowing);
		MyAdsManager.HideBanner();
		Assert.False(banner.IsShowing);
		// Five requests show only four ads, GetNumAdsShow reports 4, and an interstitial is still
		// loaded.
		for (int i = 0; i < 5; i++) MyAdsManager.ShowInterStitial();
		Assert.Equal(4, InterstitialAd.ShownCount);
		Assert.Equal(4, MyAdsManager.GetNumAdsShow());
		Assert.True(MyAdsManager.interstitial.IsLoaded());
		// A second MyAdsManager creates no new banner.
		Obj("Second").AddComponent<MyAdsManager>().gameObject.SetActive(true);
		Assert.Same(banner, BannerView.Latest);
	}

	[Fact]
	public void J8_FullScreenSetsTheAspectRaycastersAndBanner () {
		GameObject ads = Obj("LoadAdsApp"), cam = Obj("Main Camera"), cam1 = Obj("Main Camera1"), ui = Obj("Canvas");
		ads.AddComponent<MyAdsManager>();
		cam.AddComponent<Camera>();
		cam.AddComponent<FullScreen>().EnableBanner = true;
		cam1.AddComponent<Camera>();
		cam1.AddComponent<asdasd>();
		GraphicRaycaster raycaster = ui.AddComponent<GraphicRaycaster>();
		On(ads, cam, cam1, ui);
		Player.Frame();
		// Both cameras get aspect 5/3, checked to four decimals.
		Assert.Equal(5 / 3f, cam.GetComponent<Camera>().aspect, 4);
		Assert.Equal(5 / 3f, cam1.GetComponent<Camera>().aspect, 4);
		Assert.Equal(GraphicRaycaster.BlockingObjects.TwoD | GraphicRaycaster.BlockingObjects.ThreeD, raycaster.blockingObjects);
		Assert.True(BannerView.Latest.IsShowing);
	}

	[Fact]
	public void J9_BackKeyClosesPopupsInTurnThenTogglesTheQuitDialog () {
		GameObject ads = Obj("LoadAdsApp"), cam = Obj("Main Camera"), quit = Obj("Quit");
		GameObject terms2 = Obj("TermOfUse2"), terms1 = Obj("TermOfUse1"), xml = Obj("xmlTems");
		terms2.AddComponent<TermOfUse>();
		terms1.AddComponent<TermOfUse>();
		ads.AddComponent<MyAdsManager>();
		cam.AddComponent<Camera>();
		FullScreen full = cam.AddComponent<FullScreen>();
		full.EnableBanner = true;
		full.DialogQuit = quit;
		// Escape closes TermOfUse2, TermOfUse1 and xmlTems, one per press in that order, before it
		// affects the quit dialog.
		On(ads, cam, terms2, terms1, xml);
		Player.Frame();
		GameObject[] closes = { terms2, terms1, xml };
		foreach (GameObject popup in closes) {
			Player.PressKey(KeyCode.Escape);
			Player.Frame();
			Assert.False(popup.activeSelf);
		}
		Assert.True(BannerView.Latest.IsShowing);
		// With no popup open, Escape opens quit, stops time and audio and hides the banner; the
		// next Escape undoes all of it.
		Player.PressKey(KeyCode.Escape);
		Player.Frame();
		Assert.True(quit.activeSelf && Time.timeScale == 0 && AudioListener.pause && !BannerView.Latest.IsShowing);
		Player.PressKey(KeyCode.Escape);
		Player.Frame();
		Assert.True(!quit.activeSelf && Time.timeScale == 1 && !AudioListener.pause && BannerView.Latest.IsShowing);
	}

	/// <summary>
	/// Hides any earlier LoadAdsApp so GameObject.Find, which sees only active objects, returns the
	/// new one; both sprites and both ids are set alike, so whichever the image reads gives the
	/// same result.
	/// </summary>
	static XmlImage Promo (bool connected, string id, bool first) {
		if (GameObject.Find("LoadAdsApp") != null) GameObject.Find("LoadAdsApp").SetActive(false);
		GameObject ads = Obj("LoadAdsApp"), promo = Box("Promo");
		ads.AddComponent<TestConnect>().Connected = connected;
		LoadXmlImage xml = ads.AddComponent<LoadXmlImage>();
		xml.mySprite = xml.mySpriteEnd = new Sprite();
		xml.GooglePlayId = xml.GooglePlayIdEnd = id;
		XmlImage image = promo.AddComponent<XmlImage>();
		image.myXmlImage = promo.GetComponent<SpriteRenderer>();
		image.isFirst = first;
		promo.AddComponent<ButtonControl>().MethodCallback = "gotoLink";
		On(ads, promo);
		return image;
	}

	[Fact]
	public void J10_PromoShowsItsSpriteAndItsTapOpensTheStorePage () {
		Cam();
		XmlImage image = Promo(true, "com.example.game", true);
		Assert.True(image.gameObject.activeSelf);
		Assert.Same(GameObject.Find("LoadAdsApp").GetComponent<LoadXmlImage>().mySprite, image.myXmlImage.sprite);
		// The tap opens the store page for the id and destroys the promo.
		Tap(0, 0);
		Assert.Equal("market://details?id=com.example.game", Application.lastURL);
		Assert.True(image == null);
	}

	[Fact]
	public void J10_PromoHidesWithoutAConnectionOrAStoreId () {
		// Without a connection, or with no store id, the promo stays hidden.
		Assert.False(Promo(false, "com.example.game", true).gameObject.activeSelf);
		Assert.False(Promo(true, "", false).gameObject.activeSelf);
		XmlImage shown = Promo(true, "com.example.game", false);
		// DestroyXmlImage removes a shown promo after one frame.
		shown.gameObject.SendMessage("DestroyXmlImage");
		Player.Frame();
		Assert.True(shown == null);
	}
}
