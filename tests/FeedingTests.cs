/*
 * Covers the feeding level's items: bottle and straw, food dragged to the mouth, cream and
 * medicine, group buttons, the music player and the random helpers. Level adds a Play1_Control
 * whose flags (IsMilk, IsEatting, IsAction) the items set while an action runs and clear when it
 * ends, and a mouth box at (3, 2) that the drags aim at. Tests call event-style methods by name
 * through SendMessage, then step a frame so Unity's end-of-frame destroys and enables take effect
 * before asserting.
 */
using UnityEngine;
using Xunit;

public class FeedingTests : Scene {
	Play1_Control control;
	GameObject mouth;

	void Level () {
		Cam();
		BGScreen();
		control = Obj("Control").AddComponent<Play1_Control>();
		// The shared drop target; drags that end at (3, 1) or (3, 2) land on this box.
		mouth = Box("Mieng", 3, 2);
		On(control.gameObject, mouth);
	}

	[Fact]
	public void J13_MilkIsPouredThenDrunkThroughTheStraw () {
		Level();
		SoundEffect fx = GameObject.Find("BGScreen").GetComponent<SoundEffect>();
		GameObject bottle = Box("BinhSua", -4, 0), helpMilk = Obj("HelpMilk"), cup = Box("Cocsua", 0, -2), straw = Box("Onghut", 0, -1);
		BinhSua binh = bottle.AddComponent<BinhSua>();
		binh.Cocsua = cup;
		binh.Control = control;
		binh.HelpBinhsua = Obj("HelpBinhsua");
		binh.HelpMilk = helpMilk;
		Drap(cup);
		Child(straw, cup);
		Onghut onghut = straw.AddComponent<Onghut>();
		onghut.Cocsua = cup;
		onghut.Binhsua = bottle;
		onghut.Target = mouth;
		onghut.Control = control;
		onghut.particles = Obj("P");
		onghut.MiengAni = mouth.GetComponent<Animator>();
		// Two tools, so each round of the loop below unlocks exactly the next one in order.
		onghut.NextControl = new[] { Tool(), Tool() };
		On(bottle, cup, straw);
		// Runs the whole pour-and-drink cycle twice to check that the cup is reset and that the
		// second round unlocks NextControl[1].
		for (int round = 0; round < 2; round++) {
			Tap(-4, 0);
			Assert.True(!bottle.collider2D.enabled && !cup.collider2D.enabled && control.IsMilk);
			// The cup becomes draggable only after ActiveColliderCocsua is sent;
			// RunAnimationCocsua only moves it to state 1 with the milk sound.
			bottle.SendMessage("RunAnimationCocsua");
			Assert.True(State(cup) == 1 && Plays(fx, fx.audio_BabyMilk));
			bottle.SendMessage("ActiveColliderCocsua");
			Player.Frame();
			Assert.True(cup.collider2D.enabled && helpMilk.activeSelf && State(cup) == 3);
			Vector3 at = cup.transform.position;
			Drag(at.x, at.y, 3, 1);
			Player.Release();
			Player.Frame();
			Assert.True(State(cup) == 2 && State(mouth) == 1 && Plays(fx, fx.audio_BabyDrink));
			// After 2.9 of time the bottle is still locked; 0.2 more completes the drink, so it
			// lasts between 2.9 and 3.1.
			Player.Run(2.9f);
			Assert.False(bottle.collider2D.enabled);
			Player.Run(0.2f);
			Assert.True(State(cup) == 0 && State(mouth) == 0 && bottle.collider2D.enabled && !control.IsMilk);
			// After drinking, the cup is expected at (0.22, -0.74), not back at the position it
			// was built with, (0, -2).
			Assert.Equal(new Vector3(0.22f, -0.74f, 0), cup.transform.position);
			// Round 0 must unlock only NextControl[0]; round 1 unlocks NextControl[1].
			Assert.True(Unlocked(onghut.NextControl[round]) && (round == 1 || !Unlocked(onghut.NextControl[1])));
		}
	}

	/// <summary>
	/// Builds a draggable food at (x, -3) aimed at the mouth, with a BTNext whose animator starts
	/// disabled and one other item whose collider starts off, so the last food's finish can be seen
	/// turning both on.
	/// </summary>
	CheckOverlapWithMouth Food (string name, float x, ActiveToPlay next) {
		GameObject go = Box(name, x, -3);
		CheckOverlapWithMouth food = Drap<CheckOverlapWithMouth>(go);
		food.Target = mouth;
		food.Control = control.gameObject;
		food.particles = Obj("P");
		food.NextControl = next;
		food.BTNext = Box("BTNext");
		food.BTNext.GetComponent<Animator>().enabled = false;
		food.others = new[] { Box("Other") };
		food.others[0].collider2D.enabled = false;
		On(go, food.others[0]);
		return food;
	}

	[Fact]
	public void J14_FoodAtTheMouthIsEatenOneAtATimeThenUnlocksTheNextStep () {
		Level();
		SoundEffect fx = GameObject.Find("BGScreen").GetComponent<SoundEffect>();
		ActiveToPlay tool = Tool();
		Food("Banana", -2, tool);
		CheckOverlapWithMouth cake = Food("Cake", 0, null);
		// Dragging the banana onto the mouth replaces it with a Banana(Clone) and removes the
		// original.
		Drag(-2, -3, 3, 2);
		Player.Release();
		Player.Frame();
		GameObject eaten = GameObject.Find("Banana(Clone)");
		Assert.Null(GameObject.Find("Banana"));
		Assert.True(State(eaten) == 1 && Plays(fx, fx.audio_BabyEat) && control.IsEatting);
		// The cake is dropped while IsEatting is still set, so it returns to (0, -3) and no clone
		// appears.
		Drag(0, -3, 3, 2);
		Player.Release();
		Player.Frame();
		Assert.Null(GameObject.Find("Cake(Clone)"));
		Assert.Equal(new Vector3(0, -3, 0), cake.transform.position);
		// Kill on the eaten clone clears IsEatting and unlocks the banana's tool, which also turns
		// white.
		eaten.SendMessage("Kill");
		Player.Frame();
		Assert.True(eaten == null && !control.IsEatting && Unlocked(tool));
		Assert.Equal(Color.white, tool.GetComponent<SpriteRenderer>().color);
		// After a second the cake can be fed; its clone's Kill, with no NextControl, enables
		// BTNext and the other item's collider instead.
		Player.Run(1);
		Drag(0, -3, 3, 2);
		GameObject.Find("Cake(Clone)").SendMessage("Kill");
		Assert.True(cake.BTNext.GetComponent<Animator>().enabled && cake.others[0].collider2D.enabled);
	}

	[Fact]
	public void J15_CreamShowsItsTubeAndTheTubesEventsUnlockTheMedicine () {
		Level();
		GameObject button = Box("KemxoaOJ", -4, 0), tube = Box("KemxoaPrefab", 0, 0), cream = Box("Kemxoa", 3, -3);
		GameObject other = Obj("Other"), medicine = Box("Thuoc", -3, -3), help = Obj("Help");
		KemxoaOJ show = button.AddComponent<KemxoaOJ>();
		show.Kemxoaprefab = tube;
		show.grs_other = new[] { other };
		tube.AddComponent<KemxoaPrefab>().Thuockemeff = cream;
		Kemxoa kemxoa = cream.AddComponent<Kemxoa>();
		kemxoa.control = control;
		kemxoa.Thuoc = medicine;
		kemxoa.Help = help;
		// The medicine starts with its collider off, so the final assertion shows the cream's
		// events enabled it.
		medicine.collider2D.enabled = false;
		On(button, other);
		Tap(-4, 0);
		Assert.True(tube.activeSelf && !other.activeSelf);
		// Tapping the shown tube sets its state to 1; ActiveThuoc then shows the cream and
		// SetDefaultAnimator returns the tube to 0.
		Tap(0, 0);
		Assert.Equal(1, State(tube));
		tube.SendMessage("ActiveThuoc");
		tube.SendMessage("SetDefaultAnimator");
		Assert.True(cream.activeSelf && State(tube) == 0);
		Tap(3, -3);
		Assert.True(control.IsAction);
		// These two events show the medicine, enable its collider and help, clear IsAction and
		// destroy the cream.
		cream.SendMessage("ActiveThuoc");
		cream.SendMessage("ActiveColliderThuoc");
		Player.Frame();
		Assert.True(medicine.activeSelf && medicine.collider2D.enabled && help.activeSelf && !control.IsAction && cream == null);
	}

	[Fact]
	public void J16_RubbingGrowsTheCreamThenFadesItAndItsRashThenFinishes () {
		Level();
		GameObject rub = Box("DrapThuoc"), rash = Box("Vetran", 5, 5), help = Obj("Help");
		// A 10 x 10 collider at scale 0.1 gives a world hit area of about 1 x 1 around the origin,
		// where the pointer moves.
		rub.transform.localScale = new Vector3(0.1f, 0.1f, 1);
		rub.GetComponent<BoxCollider2D>().size = new Vector2(10, 10);
		DrapThuoc thuoc = rub.AddComponent<DrapThuoc>();
		thuoc.Help = help;
		thuoc.vetran = rash;
		thuoc.particles = Obj("P");
		thuoc.NextControl = Tool();
		On(rub, rash, thuoc.particles);
		// 200 frames of small alternating moves grow the scale to about 0.7 and partly fade the
		// rash; 100 more finish both.
		for (int i = 0; i < 200; i++) {
			Player.Move(new Vector2(i % 2 * 0.2f, 0.1f));
			Player.Frame();
		}
		Assert.InRange(rub.transform.localScale.x, 0.7f, 0.711f);
		float alpha = rash.GetComponent<SpriteRenderer>().color.a;
		Assert.True(alpha < 0.9f && alpha > 0.3f);
		for (int i = 0; i < 100; i++) {
			Player.Move(new Vector2(i % 2 * 0.2f, 0.1f));
			Player.Frame();
		}
		Assert.True(rub == null && rash == null && help == null && Unlocked(thuoc.NextControl));
		Assert.NotNull(GameObject.Find("P(Clone)"));
	}

	[Fact]
	public void J17_GroupButtonShowsOneOfItsGroupsOnceUnlessMilkIsUnderWay () {
		Level();
		GameObject other = Obj("Other"), help = Obj("Help");
		SelectGroup select = Box("SelectGroup", -3, 0).AddComponent<SelectGroup>();
		select.myGr = new[] { Obj("Gr0"), Obj("Gr1") };
		select.othersGr = new[] { other };
		select.Control = control;
		select.Help = help;
		SelectGroup busy = Box("Busy", 3, 0).AddComponent<SelectGroup>();
		busy.myGr = new[] { Obj("Gr2") };
		busy.othersGr = new GameObject[0];
		busy.Control = control;
		busy.Help = Obj("Help2");
		// Busy destroys its help on a press even when the press is refused.
		busy.DestroyHelpWhenPress = true;
		On(select.gameObject, busy.gameObject, other, help);
		Tap(-3, 0);
		Assert.True(select.myGr[0].activeSelf != select.myGr[1].activeSelf);
		Assert.True(!other.activeSelf && !help.activeSelf && !select.collider2D.enabled);
		// With IsMilk set, busy's tap destroys its help but leaves its group hidden and its
		// collider on, so it can be pressed again later.
		control.IsMilk = true;
		Tap(3, 0);
		Assert.True(!busy.myGr[0].activeSelf && busy.Help == null && busy.collider2D.enabled);
		control.IsMilk = false;
		Tap(3, 0);
		Assert.True(busy.myGr[0].activeSelf);
	}

	[Fact]
	public void J18_MusicPlayerOnItsTargetPlaysForSevenSecondsThenGoes () {
		Sound sound = BG();
		Level();
		GameObject radio = Box("Maynghenhac", -3, 0), notes = Obj("Notes");
		Effects(radio);
		Maynghenhac player = Drap<Maynghenhac>(radio);
		player.Target = mouth;
		player.PosFix = new Vector3(1, 1, 0);
		player.effNotnhac = notes;
		player.Particles = Obj("P");
		player.NextControl = Tool();
		On(radio);
		Drag(-3, 0, 3, 2);
		Player.Release();
		Player.Frame();
		// PosFix (1, 1) overrides the drop point (3, 2), so the player snaps there.
		Assert.Equal(new Vector3(1, 1, 0), radio.transform.position);
		Assert.True(notes.activeSelf && !sound.audioBG.isPlaying);
		// Seven after the drop, the player is destroyed, the background music plays again and the
		// next tool is unlocked.
		Player.Run(7);
		Assert.True(radio == null && sound.audioBG.isPlaying && Unlocked(player.NextControl));
	}

	[Fact]
	public void J19_RandomGroupAndControlHelpersShowTheirItems () {
		Level();
		GameObject go = Obj("RandomGroupTi"), hint = Obj("Hint");
		RandomGroupTi random = go.AddComponent<RandomGroupTi>();
		random.grs = new[] { Obj("Gr0"), Obj("Gr1") };
		random.Help = hint;
		On(go);
		go.SendMessage("RandomGR");
		go.SendMessage("ShowHelp");
		// RandomGR shows exactly one of grs, checked by the two active flags differing.
		Assert.True(random.grs[0].activeSelf != random.grs[1].activeSelf && hint.activeSelf);
		control.Helps = new[] { Obj("H0"), Obj("H1") };
		control.ItemControls = new[] { Tool() };
		control.ShowHelpItem(1);
		control.ActiveNextControl(0);
		// Both calls are index-based: Helps[0] must stay hidden while Helps[1] shows.
		Assert.True(control.Helps[1].activeSelf && !control.Helps[0].activeSelf && Unlocked(control.ItemControls[0]));
	}
}
