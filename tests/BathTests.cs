/*
 * Drives the bath level's scripts through the stub Player: each test lays out a small scene, then
 * taps, drags, presses or runs whole 60-frame seconds, and checks which objects are active or
 * gone, which sprites, colours and sounds show, and where tools end up. Level builds the part
 * every test shares: fx from BGScreen, a BabyState from Baby(0, -4), and a Play3_Control given
 * seven help objects and seven disabled item colliders.
 */
using UnityEngine;
using Xunit;

public class BathTests : Scene {
	SoundEffect fx;
	BabyState baby;
	Play3_Control control;

	void Level () {
		Cam();
		fx = BGScreen();
		baby = Baby(0, -4);
		control = Obj("Control").AddComponent<Play3_Control>();
		control.Helps = new GameObject[7];
		control.collidersItem = new Collider2D[7];
		// The tests reach these by index: J27 checks Helps[6] and collidersItem[2], and J29 puts
		// the sponge's collider at index 6.
		for (int i = 0; i < 7; i++) {
			control.Helps[i] = Obj("Help" + i);
			control.collidersItem[i] = Obj("Item" + i).AddComponent<BoxCollider2D>();
			control.collidersItem[i].enabled = false;
		}
		On(control.gameObject);
		// Run(1.1f) gives Math.Ceiling(1.1 * 60 - 0.001) = 66 frames, so every script present has
		// had Start before a test adds its own objects.
		Player.Run(1.1f);
	}

	// A tool that is dragged and goes home, with its script.
	static T Tool<T> (string name, float x, float y) where T : MonoBehaviour, new() {
		GameObject go = Box(name, x, y);
		// Every tool gets a TweenManager ahead of its script, and the tests later check that the
		// tool is back at its start point.
		go.AddComponent<TweenManager>();
		return Drap<T>(go);
	}

	static GameObject Thing (string name, float x, float y, string tag = "Untagged") {
		GameObject go = Box(name, x, y);
		go.tag = tag;
		On(go);
		return go;
	}

	UnlockItem Locked (string name, float x, int turn) {
		GameObject go = Box(name, x, 0);
		// The behaviour that Drap returns starts disabled; J27 later expects the DrapItem on the
		// unlocked object to be enabled.
		Drap(go).enabled = false;
		UnlockItem unlock = go.AddComponent<UnlockItem>();
		unlock.SpriteUnlock = new Sprite();
		unlock.effUnlock = Obj("Unlock");
		unlock.Help = Obj("Hint");
		unlock.ControlFinal = control;
		unlock.ItemTurn = turn;
		unlock.effBua = Obj("Bua");
		return unlock;
	}

	[Fact]
	public void J27_UnlockingAToolShowsItsHelpTwoSecondsLater () {
		Level();
		UnlockItem soap = Locked("Soap", -3, 2), sponge = Locked("Sponge", 3, 6);
		soap.Child = Box("Child");
		sponge.gameObject.AddComponent<Bongtam>().enabled = false;
		On(soap.gameObject, sponge.gameObject, soap.Help);
		Tap(-3, 0);
		Tap(3, 0);
		Assert.True(!soap.collider2D.enabled && soap.effBua.activeSelf && !soap.Help.activeSelf && soap.effUnlock.activeSelf);
		Assert.Same(soap.SpriteUnlock, soap.Child.GetComponent<SpriteRenderer>().sprite);
		Assert.Same(sponge.SpriteUnlock, sponge.GetComponent<SpriteRenderer>().sprite);
		// Run(2) is 120 frames, the two seconds in the test's name.
		Player.Run(2);
		// Indices 6 and 2 are the ItemTurn values given to the sponge and the soap.
		Assert.True(control.Helps[6].activeSelf && control.collidersItem[2].enabled && sponge.GetComponent<Bongtam>().enabled);
		// soap == null means its UnlockItem was destroyed: had the whole object gone, GetComponent
		// would find no DrapItem and the last check would throw.
		Assert.True(soap == null && sponge == null && soap.GetComponent<DrapItem>().enabled);
	}

	[Fact]
	public void J28_ShowerThenCleaningStepsEachCloseTheShowerAndStep3RunsOnce () {
		Level();
		GameObject shower = Box("Voisen", -5, 3), water = Obj("Water"), box = Obj("Box"), eff = Obj("Eff"), help = Obj("Hint"), group = Obj("WaterGr");
		Voisen voisen = shower.AddComponent<Voisen>();
		voisen.ParticlesWater = water;
		voisen.BoxWater = box;
		voisen.effWater = eff;
		voisen.Help = help;
		voisen.Baby = baby;
		CleanVetban clean = Tool<CleanVetban>("Sponge", -3, -3);
		clean.ControlFinal = control;
		clean.particles = Thing("P", 9, 9);
		clean.particles.AddComponent<ParticleSystem>();
		clean.voisenOJ = voisen;
		clean.waterGr = group;
		Thing("VetbanClean", 0, 0);
		Thing("Soap", 3, 0, "soapeff").AddComponent<ParticleSystem>().duration = 0.5f;
		GameObject.Find("Soap").AddComponent<SoapDestroy>();
		On(shower, help, clean.gameObject);
		Tap(-5, 3);
		Assert.True(!help.activeSelf && water.activeSelf && !box.activeSelf && Plays(fx, fx.audio_xanuoc));
		Player.Run(1);
		Assert.True(box.activeSelf && eff.activeSelf);
		Drag(-3, -3, 0, 0);
		Player.Run(3);
		// Find also gives null for an inactive object, so VetbanClean may be hidden or destroyed.
		Assert.True(GameObject.Find("VetbanClean") == null && control.Helps[0].activeSelf && control.CleanVetban);
		Assert.True(!water.activeSelf && !box.activeSelf && !shower.collider2D.enabled);
		Assert.Equal(BabyState.StateBaby.Smile, baby.state);
		Player.Move(new Vector2(3, 0));
		Player.Run(1);
		Assert.True(GameObject.Find("Soap") == null && group.activeSelf && control.Helps[4].activeSelf);
		// FindObjectsOfType skips components on inactive objects, so only particle systems on
		// active ones are counted.
		Assert.Equal(4, Object.FindObjectsOfType(typeof(ParticleSystem)).Length);
	}

	[Fact]
	public void J29_SpongePopsTheBubblesThenGoesHomeAndGivesHelp6 () {
		Level();
		Bongtam sponge = Tool<Bongtam>("Bongtam", -3, -3);
		sponge.ParticleBubble = Obj("Bubble");
		sponge.HelpEnd1 = Obj("End1");
		sponge.HelpEnd2 = Obj("End2");
		sponge.ControlFinal = control;
		control.collidersItem[6] = sponge.collider2D;
		GameObject bot = Thing("Bot", 2, 0, "bot");
		On(sponge.gameObject, sponge.ParticleBubble);
		// Press takes effect in the following Frame, which sends OnMouseDown to the top collider
		// at (-3, -3).
		Player.Press(new Vector2(-3, -3));
		Player.Frame();
		Assert.True(sponge.HelpEnd1.activeSelf);
		Player.Move(new Vector2(2, 0));
		// The button is not released, so for these 30 frames the pointer rests at (2, 0), where
		// the bot lies.
		Player.Run(0.5f);
		Assert.True(Plays(fx, fx.audio_Lau) && !sponge.HelpEnd1.activeSelf && bot.GetComponent<SpriteRenderer>().color.a < 0.8f);
		Player.Run(0.5f);
		// bot == null holds only once the bot is destroyed, since an inactive object still
		// compares unequal to null; the bubble is found by the (Clone) suffix that Instantiate
		// adds.
		Assert.True(bot == null && GameObject.Find("Bubble(Clone)") != null);
		Player.Release();
		// Exact equality below works when the return is a HOTween tween, because the stub writes
		// the exact end value on its last step.
		Player.Run(1.6f);
		Assert.Equal(new Vector3(-3, -3, 0), sponge.transform.position);
		Assert.True(control.Helps[6].activeSelf);
		Player.Press(new Vector2(-3, -3));
		Player.Frame();
		Assert.True(sponge.HelpEnd2.activeSelf);
	}

	[Fact]
	public void J30_DryerOnTheHairForFourSecondsInAllCleansIt () {
		Level();
		Maysay dryer = Tool<Maysay>("Maysay", -3, -3);
		dryer.Toc = Thing("Toc", 2, 0);
		dryer.TocClean = Obj("TocClean");
		dryer.ControlFinal = control;
		dryer.Help = Obj("Help");
		dryer.Particles = Obj("P");
		On(dryer.gameObject);
		Drag(-3, -3, 2, 0);
		Player.Run(2);
		Assert.True(State(dryer.Toc) == 1 && Plays(fx, fx.audio_Maysay));
		Player.Release();
		// Release takes effect in this frame, which sends OnMouseUp to the pressed object.
		Player.Frame();
		Assert.False(fx.audio.isPlaying);
		Drag(-3, -3, 2, 0);
		// Two seconds of the first drag plus 2.5 of this one pass the four seconds that the test's
		// name asks of the dryer in all.
		Player.Run(2.5f);
		// dryer == null means the Maysay script was destroyed; its fields and transform stay
		// reachable through the C# reference, which the next checks read.
		Assert.True(dryer == null && dryer.TocClean.activeSelf && control.Helps[1].activeSelf && State(dryer.Toc) == 0);
		Player.Run(1);
		Assert.Equal(new Vector3(-3, -3, 0), dryer.transform.position);
	}

	[Fact]
	public void J31_TowelWipesTheDropsThenTheBabySmiles () {
		Level();
		KhanMove towel = Tool<KhanMove>("Khan", -3, -3);
		towel.ControlFinal = control;
		towel.Help = Obj("Help");
		towel.Particles = Obj("P");
		towel.baby = baby;
		GameObject drop = Thing("giotnuoc", 2, 0);
		On(towel.gameObject);
		Drag(-3, -3, 2, 0);
		Player.Run(1);
		Assert.True(Plays(fx, fx.audio_Lau) && drop.GetComponent<SpriteRenderer>().color.a < 0.7f);
		Player.Run(1);
		// towel == null again means the script was destroyed, yet its transform is still read
		// after one more second.
		Assert.True(drop == null && towel == null && control.Helps[3].activeSelf);
		Assert.Equal(BabyState.StateBaby.Smile, baby.state);
		Player.Run(1);
		Assert.Equal(new Vector3(-3, -3, 0), towel.transform.position);
	}

	[Fact]
	public void J32_CombSmoothsTheHairThenTurnsTheNextButtonOn () {
		Level();
		Luoc comb = Tool<Luoc>("Luoc", -3, -3);
		comb.ControlFinal = control;
		comb.Help = Obj("Help");
		comb.Particles = Obj("P");
		comb.BTNext = Obj("Next").AddComponent<Animator>();
		comb.BTNext.enabled = false;
		comb.baby = baby;
		GameObject hair = Thing("Tocroi", 2, 0);
		On(comb.gameObject);
		Drag(-3, -3, 2, 0);
		Player.Run(2);
		Assert.True(hair == null && comb.BTNext.enabled);
		Assert.Equal(BabyState.StateBaby.Smile, baby.state);
		Player.Run(1);
		Assert.Equal(new Vector3(-3, -3, 0), comb.transform.position);
	}

	[Fact]
	public void J33_ShampooAndGelSnapOnTheHeadAndTheirEventsShowStars () {
		Level();
		GameObject head = Thing("Head", 0, 1);
		Activedaugoi shampoo = Tool<Activedaugoi>("Daugoi", -3, -3);
		shampoo.targetHead = head;
		shampoo.ControlFinal = control;
		shampoo.daugoiChild = new[] { Obj("S1"), Obj("S2"), Obj("S3"), Obj("S4"), Obj("S5") };
		Dautam gel = Tool<Dautam>("Dautam", 3, -3);
		gel.targetHead = head;
		gel.ControlFinal = control;
		On(shampoo.gameObject, gel.gameObject);
		Drag(-3, -3, 0, 1);
		// Release only marks the button for the next frame, and no frame runs before the position
		// check.
		Player.Release();
		Assert.Equal(new Vector3(0.3f, 1.15f, 0), shampoo.transform.position);
		Assert.Equal(1, State(shampoo.gameObject));
		// The Animator stub plays no clips, so the animation events are sent by hand.
		foreach (string show in new[] { "Show1", "Show2", "Show3", "Show4", "Show5" }) shampoo.SendMessage(show);
		Assert.True(System.Array.TrueForAll(shampoo.daugoiChild, c => c.activeSelf) && Plays(fx, fx.audio_star));
		shampoo.SendMessage("NextControl");
		Assert.True(control.Helps[5].activeSelf);
		// This frame carries out the Release above, letting go of the shampoo before the gel is
		// dragged.
		Player.Frame();
		Drag(3, -3, 0, 1);
		Assert.Equal(new Vector3(0.21f, -0.16f, 0), gel.transform.position);
		gel.GetComponent<Animator>().enabled = false;
		// The Animator is disabled first, so the check shows that ActiveAnimator turned it back
		// on.
		gel.SendMessage("ActiveAnimator");
		Assert.True(State(gel.gameObject) == 1 && gel.GetComponent<Animator>().enabled);
	}
}
