/*
 * Checks the hospital-level tools that are dropped on a shared Target box at (3, 0): clock, clamp
 * and scissors, bandage, stethoscope, ultrasound, syringe, and the ActiveItem, ShowHelpItem and
 * Thuocboi helpers. Level keeps the BGScreen sound effect in fx and steps one frame after building
 * the target. Home builds a TweenManager parent at (-4, -3) for a tool to hang under; several
 * tests expect that parent destroyed about a second after its tool finishes.
 */
using UnityEngine;
using Xunit;

public class HospitalTests : Scene {
	SoundEffect fx;
	GameObject target;

	void Level () {
		Cam();
		fx = BGScreen();
		target = Box("Target", 3, 0);
		On(target);
		Player.Frame();
	}

	/// <summary>
	/// Each parent built here sits at (-4, -3), where its child tool is also placed.
	/// </summary>
	static GameObject Home (string name) {
		GameObject go = Obj(name, -4, -3);
		go.AddComponent<TweenManager>();
		On(go);
		return go;
	}

	[Fact]
	public void J20_ClockShowsItsGroupThenTheCryingBaby () {
		Level();
		GameObject go = Obj("Clock"), group = Obj("ClockGroup"), medical = Obj("Yte"), ongtho = Obj("Ongtho");
		BabyState baby = Baby();
		baby.gameObject.SetActive(false);
		Clock clock = go.AddComponent<Clock>();
		clock.baby = baby.gameObject;
		clock.gr_yte = medical;
		clock.parent = group;
		clock.Ongtho = ongtho;
		On(go, ongtho);
		// The clock sound plays on the first frame, before any event is sent.
		Player.Frame();
		Assert.True(Plays(fx, fx.audio_Clock));
		go.SendMessage("ShowClock");
		// ShowClock reveals its group between 1.9 and 2.1 after the call.
		Player.Run(1.9f);
		Assert.False(group.activeSelf);
		Player.Run(0.2f);
		Assert.True(group.activeSelf);
		// ShowBaby destroys Ongtho and the group, shows the medical group and sets the baby to
		// Cry.
		go.SendMessage("ShowBaby");
		Player.Frame();
		Assert.True(ongtho == null && group == null && medical.activeSelf && Plays(fx, fx.audio_beatyful));
		Assert.Equal(BabyState.StateBaby.Cry, baby.state);
	}

	[Fact]
	public void J21_ClampThenScissorsCutTheCord () {
		Level();
		// Gravity 0 at the start, so the scissors' finish can be seen as gravity returning to 1.
		target.AddComponent<Rigidbody2D>().gravityScale = 0;
		GameObject clampTool = Box("KepTool", -4, 0), clamp = Child(Box("Kep", -4, 0), clampTool), clampHelp = Obj("Help");
		GameObject cutTool = Box("KeoTool", -4, -3), scissors = Child(Box("Keo", -4, -3), cutTool), cutHelp = Obj("Help");
		GameObject bandage = Box("Bang", 9, 9), bandageHelp = Obj("Help");
		Drap(clampTool);
		Drap<ShowHelpItem>(cutTool).Help = cutHelp;
		bandage.AddComponent<ShowHelpItem>().Help = bandageHelp;
		Kep kep = clamp.AddComponent<Kep>();
		kep.parent = clampTool;
		kep.Target = target;
		kep.Component1 = clampTool;
		kep.Help = clampHelp;
		kep.ItemKeo = cutTool;
		Keo keo = scissors.AddComponent<Keo>();
		keo.parent = cutTool;
		keo.Target = target;
		keo.Component1 = cutTool;
		keo.Help = cutHelp;
		keo.ItemBang = bandage;
		keo.Dayron = target;
		keo.Kep = clampTool;
		On(clampTool, clamp, clampHelp, scissors);
		// Dropping the clamp on the target snaps it to (1.91, -1.4) at 80 degrees and sorting
		// order 7, unparents the clamp and reveals the scissors with their help.
		Drag(-4, 0, 3, 0);
		Assert.Equal(new Vector3(1.91f, -1.4f, 0), clampTool.transform.position);
		Assert.True(clampTool.transform.rotation.eulerAngles.z == 80 && clampTool.renderer.sortingOrder == 7);
		Assert.True(cutTool.activeSelf && cutHelp.activeSelf && clamp.transform.parent == null);
		Player.Release();
		Player.Run(1);
		Drag(-4, -3, 3, 0);
		Assert.True(State(cutTool) == 1 && Plays(fx, fx.audio_xanuoc) && bandage.activeSelf && !cutHelp.activeSelf);
		// 4.1 later the cut is complete: gravity is restored, the bandage help shows and both tool
		// groups are destroyed.
		Player.Run(4.1f);
		Assert.True(target.rigidbody2D.gravityScale == 1 && bandageHelp.activeSelf && clampTool == null && cutTool == null);
		// Second pass with no ItemBang and a plain object as Kep: after the cut, both the tool and
		// that Kep object are destroyed.
		GameObject cutTool2 = Box("KeoTool", -4, -3), scissors2 = Child(Box("Keo", -4, -3), cutTool2), clamp2 = Obj("Kep");
		Drap(cutTool2);
		Keo noBandage = scissors2.AddComponent<Keo>();
		noBandage.parent = noBandage.Component1 = cutTool2;
		noBandage.Target = noBandage.Dayron = target;
		noBandage.Help = Obj("Help");
		noBandage.Kep = clamp2;
		On(cutTool2, scissors2);
		Player.Release();
		Player.Frame();
		Drag(-4, -3, 3, 0);
		Player.Run(4.1f);
		Assert.True(cutTool2 == null && clamp2 == null);
	}

	[Fact]
	public void J22_BandagePlacedMakesTheBabySmileAndShowsTheBlanket () {
		Level();
		BabyState baby = Baby();
		// The baby must end the test at this TweenManager target, (1, 2).
		baby.gameObject.AddComponent<TweenManager>().posNew = new Vector3(1, 2, 0);
		GameObject tray = Home("Khay"), bandage = Child(Box("Bang", -4, -3), tray), eff = Obj("Eff"), blanket = Box("Chan"), blanketHelp = Obj("Help");
		blanket.AddComponent<ShowHelpItem>().Help = blanketHelp;
		ItemBangYte bang = Drap<ItemBangYte>(bandage);
		bang.Target = target;
		bang.Help = Obj("Help");
		bang.Baby = baby;
		bang.Chan = blanket;
		bang.particles = Obj("P");
		bang.parent = tray;
		bang.Bangeff = eff;
		On(bandage);
		Drag(-4, -3, 3, 0);
		// The bandage is destroyed at once, while the tray built by Home goes 1.1 later.
		Assert.True(eff.activeSelf && blanketHelp.activeSelf && State(blanket) == 1 && bandage == null);
		Assert.Equal(BabyState.StateBaby.Smile, baby.state);
		Player.Run(1.1f);
		Assert.True(tray == null);
		Assert.Equal(new Vector3(1, 2, 0), baby.transform.position);
	}

	[Fact]
	public void J23_StethoscopeOnItsTargetPlaysTheBreathing () {
		Level();
		GameObject group = Home("GrMaytho"), tool = Child(Box("Maytho", -4, -3), group), eff = Obj("Eff");
		Maytho maytho = Drap<Maytho>(tool);
		maytho.Target = target;
		maytho.eff = eff;
		maytho.Parent = tool;
		maytho.parentTotal = group;
		maytho.particles = Obj("P");
		On(tool);
		Drag(-4, -3, 3, 0);
		// The stethoscope is destroyed as soon as it lands, and its group follows within 1.1.
		Assert.True(eff.activeSelf && tool == null && Plays(fx, fx.audio_Breather));
		Player.Run(1.1f);
		Assert.True(group == null);
	}

	[Fact]
	public void J24_UltrasoundShowsItsEffectWhoseGroupClosesOnWakeOrTap () {
		Level();
		GameObject tool = Box("Maysieuam", -4, -3), group = Obj("GrSieuam"), close = Box("Close"), next = Obj("Next"), medicine = Obj("Thuoceff");
		Maysieuam sieuam = Drap<Maysieuam>(tool);
		sieuam.Target = target;
		sieuam.eff = close;
		sieuam.parent = tool;
		sieuam.Help = Obj("Help");
		sieuam.thuoceff = medicine;
		// The drum is already playing on the close object, so the later assertion shows the drop
		// stopped it.
		Effects(close).PlayAudioDrum();
		CloseGrSieuam closing = close.AddComponent<CloseGrSieuam>();
		closing.NextItem = next;
		closing.parent = group;
		closing.particles = Obj("P");
		On(tool, group, medicine);
		Drag(-4, -3, 3, 0);
		Assert.True(tool == null && medicine == null && group == null && next.activeSelf);
		Assert.True(!close.GetComponent<AudioSource>().isPlaying && Plays(fx, fx.audio_DoneAction[0]));
		// Hiding next and then tapping the close box at the origin shows next again through the
		// tap path.
		next.SetActive(false);
		Tap(0, 0);
		Assert.True(next.activeSelf);
	}

	[Fact]
	public void J25_SyringePressedWaitsThenTweensToItsSpotAndGoes () {
		Level();
		GameObject group = Home("GrTiem"), syringe = Child(Box("Ongtiem", -4, -3), group), help = Obj("Help"), next = Obj("Next");
		// Starts at half scale; the tween must bring it back to (1, 1, 1).
		syringe.transform.localScale = new Vector3(0.5f, 0.5f, 1);
		ShowHelpOngtiem tiem = syringe.AddComponent<ShowHelpOngtiem>();
		tiem.parent = group;
		tiem.posMove = new Vector3(2, 1, 0);
		tiem.Nextcontrol = next;
		tiem.particles = Obj("P");
		tiem.Help = help;
		On(syringe, help);
		Tap(-4, -3);
		Assert.True(help == null && State(syringe) == 1 && !syringe.collider2D.enabled);
		// Next appears between 3.4 and 3.6 after the tap, together with the move to posMove.
		Player.Run(3.4f);
		Assert.False(next.activeSelf);
		Player.Run(0.2f);
		Assert.Equal(new Vector3(2, 1, 0), syringe.transform.position);
		Assert.Equal(Vector3.one, syringe.transform.localScale);
		Assert.True(next.activeSelf);
		Player.Run(1.1f);
		Assert.True(group == null);
	}

	[Fact]
	public void J26_ActiveItemShowHelpItemAndThuocboiHandOn () {
		Level();
		GameObject button = Box("ActiveItem"), item = Box("Item", 9, 9), hint = Obj("Hint"), help = Obj("Help");
		ShowHelpItem show = item.AddComponent<ShowHelpItem>();
		show.Help = hint;
		show.PlayAudio = true;
		item.collider2D.enabled = false;
		ActiveItem active = button.AddComponent<ActiveItem>();
		active.OJActive = item;
		active.Help = help;
		active.SendMess = true;
		active.OJSendMess = item;
		active.mess = "ShowHelp";
		active.PlayAudioEff = true;
		On(button, help);
		// One tap activates the item, enables its collider, sends it ShowHelp (which shows hint),
		// plays the clip and destroys the button's Help.
		Tap(0, 0);
		Assert.True(item.activeSelf && item.collider2D.enabled && hint.activeSelf && help == null && Plays(fx, fx.audio_Duavatpham));
		item.SetActive(false);
		// A second tap leaves the item hidden, so the button does not reactivate it.
		Tap(0, 0);
		Assert.False(item.activeSelf);
		GameObject boi = Obj("Thuocboi"), eff = Obj("Eff"), next = Obj("Next"), group = Home("Gr");
		Thuocboi thuoc = boi.AddComponent<Thuocboi>();
		thuoc.thuoceff = eff;
		thuoc.NextControl = next;
		thuoc.parent = group;
		On(boi);
		// ShowThuoc, then NextItem: next appears and the Home group is gone 1.1 later.
		boi.SendMessage("ShowThuoc");
		Assert.True(eff.activeSelf && Plays(fx, fx.audio_Finish));
		boi.SendMessage("NextItem");
		Player.Run(1.1f);
		Assert.True(next.activeSelf && group == null);
	}
}
