/*
 * Tests for the Play4 scene's items, written with xUnit. Each test first calls Level, which sets
 * the shared fields fx, baby, control and target. It then adds one item script and activates it.
 * Simulated drags and timed runs drive the item, and the test checks the baby's state, the item's
 * position and scale, and which Helps, HelpStar and ItemStar objects became active or clickable.
 */
using UnityEngine;
using Xunit;

public class Play4Tests : Scene {
	SoundEffect fx;
	BabyState baby;
	Play4_Control control;
	GameObject target;

	/// <summary>
	/// Builds the camera, the background, the baby at (0,-4), a target box at (3,0) and a control
	/// with six Helps and Items. Every Item's collider starts disabled, so a test can show that an
	/// item's script enabled it.
	/// </summary>
	void Level () {
		Cam();
		fx = BGScreen();
		baby = Baby(0, -4);
		target = Box("Target", 3, 0);
		control = Obj("Control").AddComponent<Play4_Control>();
		control.Helps = new GameObject[6];
		control.Items = new GameObject[6];
		control.HelpStar = new GameObject[5];
		control.ItemStar = new GameObject[5];
		for (int i = 0; i < 6; i++) {
			control.Helps[i] = Obj("Help" + i);
			// The chained assignment makes ItemStar[i % 5] the same object as Items[i]. HelpStar
			// and ItemStar hold five slots, so for i = 5 index 5 % 5 = 0 overwrites slot 0.
			control.Items[i] = control.ItemStar[i % 5] = Box("Item" + i, 9, 9);
			control.Items[i].collider2D.enabled = false;
			control.HelpStar[i % 5] = Obj("Star" + i);
		}
		On(control.gameObject, target);
		Player.Run(1.1f);
	}

	// A tray that goes home, holding a dragged item with its script; the test activates both.
	static T Tray<T> (out GameObject tray) where T : MonoBehaviour, new() {
		// The item sits on the tray at (-4,-3), which is where each test's Drag starts. The item's
		// posNew of (-6,0,0) is the end position that J35 checks.
		tray = Obj("Tray", -4, -3);
		tray.AddComponent<TweenManager>();
		GameObject item = Child(Box("Item", -4, -3), tray);
		item.AddComponent<TweenManager>().posNew = new Vector3(-6, 0, 0);
		return Drap<T>(item);
	}

	[Fact]
	public void J34_FishMakesTheBabySmileThenSwimsAwayAndGivesHelp1 () {
		Level();
		GameObject go = Obj("Fish");
		Fish fish = go.AddComponent<Fish>();
		fish.ControlFinal = control;
		fish.particles = Obj("P");
		fish.Baby = baby;
		On(go);
		Assert.Equal(BabyState.StateBaby.Smile, baby.state);
		Player.Run(5.5f);
		// At 5.5 s the fish is partway across, with x between 0.1 and 5.9. By 7.1 s it compares
		// equal to null, which is how Unity reports a destroyed object.
		Assert.InRange(go.transform.position.x, 0.1f, 5.9f);
		Player.Run(1.6f);
		Assert.True(go == null && control.Helps[1].activeSelf && control.Items[1].collider2D.enabled);
	}

	[Fact]
	public void J34_FishMoveEffSwimsToAndFroForever () {
		Level();
		GameObject fish = Obj("Fish", 0, 1), bubble = Obj("Bubble", 0, 1);
		fish.AddComponent<FishMoveEff>().CameraTransform = GameObject.Find("Main Camera").transform;
		FishMoveEff rising = bubble.AddComponent<FishMoveEff>();
		rising.CameraTransform = fish.GetComponent<FishMoveEff>().CameraTransform;
		rising.isNotFish = true;
		On(fish, bubble);
		// Reads the facing after one frame, then expects it negated after 13.5 s while x stays
		// within ±5.
		Player.Frame();
		float facing = fish.transform.localScale.x;
		Player.Run(13.5f);
		Assert.Equal(-facing, fish.transform.localScale.x);
		Assert.InRange(fish.transform.position.x, -5, 5);
		Assert.NotEqual(1, bubble.transform.position.y);
		Assert.InRange(bubble.transform.position.y, -3, 3);
	}

	[Fact]
	public void J35_BottleFeedsTheBabyThenLeavesWithItsTray () {
		Level();
		GameObject tray;
		ItemMilk milk = Tray<ItemMilk>(out tray);
		milk.Target = target;
		milk.particles = Obj("P");
		milk.ControlFinal = control;
		milk.parent = tray;
		milk.Baby = baby;
		On(tray, milk.gameObject);
		Drag(-4, -3, 3, 0);
		Assert.Equal(BabyState.StateBaby.Drink, baby.state);
		// The bottle is checked at this fixed point, not at the target's (3,0).
		Assert.Equal(new Vector3(-0.05f, -0.85f, 0), milk.transform.position);
		Assert.Equal(1, State(milk.gameObject));
		// At 6.1 s the bottle has reached posNew. Helps[3] turns on between 6.1 s and 6.6 s, and
		// the tray is gone by 7.6 s.
		Player.Run(6.1f);
		Assert.Equal(new Vector3(-6, 0, 0), milk.transform.position);
		Assert.False(control.Helps[3].activeSelf);
		Player.Run(0.5f);
		Assert.True(control.Helps[3].activeSelf);
		Player.Run(1);
		Assert.True(tray == null);
	}

	[Fact]
	public void J36_ShellOnItsTargetPlaysMusicAndGivesHelp5 () {
		Level();
		GameObject tray;
		ItemOc shell = Tray<ItemOc>(out tray);
		Effects(shell.gameObject);
		shell.particles = Obj("P");
		shell.effNhac = Obj("Nhac");
		shell.ControlFinal = control;
		shell.Target = target;
		shell.parent = tray;
		shell.Baby = baby;
		On(tray, shell.gameObject);
		Drag(-4, -3, 3, 0);
		// The shell has no parent now, which is why it outlives the tray at 1.1 s.
		Assert.True(shell.transform.parent == null && shell.effNhac.activeSelf && control.Helps[5].activeSelf);
		Assert.Equal(new Vector3(3, 0, 0), shell.transform.position);
		Assert.Equal(BabyState.StateBaby.Smile, baby.state);
		Player.Run(1.1f);
		Assert.True(tray == null && shell != null);
	}

	[Fact]
	public void J37_PacifierOnItsTargetIsPlacedSmallerAndGivesHelp4 () {
		Level();
		GameObject tray;
		ItemTi pacifier = Tray<ItemTi>(out tray);
		pacifier.particles = Obj("P");
		pacifier.ControlFinal = control;
		pacifier.Target = target;
		pacifier.parent = tray;
		On(tray, pacifier.gameObject);
		Drag(-4, -3, 3, 0);
		Assert.Equal(new Vector3(3, 0, 0), pacifier.transform.position);
		Assert.Equal(new Vector3(0.6f, 0.6f, 1), pacifier.transform.localScale);
		Assert.True(control.Helps[4].activeSelf && Plays(fx, fx.audio_Rutvatpham));
		Player.Run(1.1f);
		Assert.True(tray == null && pacifier != null);
	}

	/// <summary>
	/// Builds a star on the table at (x,-3), remembering that spot as its home. layerDrap sets the
	/// sorting order while it is dragged, as the test checks for first. In J38, next = 1 lines up
	/// with HelpStar[1] and ItemStar[1] turning on.
	/// </summary>
	ItemSao Star (float x, int next, GameObject slot, GameObject table) {
		GameObject go = Child(Box("Sao", x, -3), table);
		ItemSao star = go.AddComponent<ItemSao>();
		star.Help1 = Obj("Help1");
		star.Help2 = Obj("Help2");
		star.positionDefaultToUse = go.transform.position;
		star.layerDrap = 4;
		star.ControlFinal = control;
		star.Target = slot;
		star.Particles = Obj("P");
		star.Table = table;
		star.NextStarIndex = next;
		On(go, slot);
		return star;
	}

	[Fact]
	public void J38_StarsAreDraggedOneAtATimeAndTheLastSendsTheTableHome () {
		Level();
		GameObject table = Obj("Table", -2, -3);
		table.AddComponent<TweenManager>();
		On(table);
		ItemSao first = Star(-3, 1, target, table), last = Star(-1, 5, Box("Slot", 3, 3), table);
		// Dropping at (0,1), away from the slot, leaves the star there with control busy until
		// release. After one frame the star is back home.
		Drag(-3, -3, 0, 1);
		Assert.Equal(new Vector3(0, 1, 0), first.transform.position);
		Assert.True(control.IsUsing && first.Help2.activeSelf && first.renderer.sortingOrder == 4);
		Player.Release();
		Player.Frame();
		Assert.Equal(new Vector3(-3, -3, 0), first.transform.position);
		// Dragged right after the first star was released, the last star does not move. IsUsing
		// clears only after another second.
		Drag(-1, -3, 0, 1);
		Assert.Equal(new Vector3(-1, -3, 0), last.transform.position);
		Player.Release();
		Player.Run(1);
		Assert.False(control.IsUsing);
		// ItemStar[1] is Items[1], so this also checks Item1's collider.
		Drag(-3, -3, 3, 0);
		Assert.Equal(1, State(first.gameObject));
		Assert.True(!control.IsUsing && control.HelpStar[1].activeSelf && control.ItemStar[1].collider2D.enabled);
		Player.Release();
		Player.Frame();
		// Placing the last star turns on Helps[2]. The first star is no longer a child of the
		// table, so it survives the table's removal.
		Drag(-1, -3, 3, 3);
		Assert.True(control.Helps[2].activeSelf && first.transform.parent == null);
		Player.Run(1.1f);
		Assert.True(table == null && first != null);
	}
}
