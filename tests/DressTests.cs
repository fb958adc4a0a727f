/*
 * Drives the dressing-room components in a shared scene. Level sets up the camera, keeps the
 * BGScreen sound effect in fx, places a baby and advances 1.1 of time before each test body runs.
 * Each test then wires a component's public fields to plain objects by hand, taps or advances
 * time, and asserts on active flags, sprites, colliders and animator states. The lamp test builds
 * its lamps last-first because each ItemDen needs its successor as NextItem.
 */
using UnityEngine;
using Xunit;

public class DressTests : Scene {
	/// <summary>
	/// Kept so the lamp test can check which done-action clip the last lamp plays.
	/// </summary>
	SoundEffect fx;
	BabyState baby;

	void Level () {
		Cam();
		fx = BGScreen();
		baby = Baby(0, -4);
		Player.Run(1.1f);
	}

	[Fact]
	public void J39_ClothesButtonHidesItsMenuAndDressesTheItem () {
		Level();
		GameObject menu = Obj("Menu"), button = Child(Box("Button"), menu), item = Obj("Item"), old = Obj("Old");
		item.AddComponent<SpriteRenderer>();
		ItemManager manager = item.AddComponent<ItemManager>();
		manager.imgs = new[] { new Sprite(), new Sprite() };
		ButtonThoitrang dress = button.AddComponent<ButtonThoitrang>();
		dress.OJ_Disable = old;
		dress.Item = item;
		dress.particles = Obj("P");
		// IndexItem 1 selects the second entry of imgs, so after the tap the item's renderer must
		// hold imgs[1], not imgs[0].
		dress.IndexItem = 1;
		dress.parent = menu;
		On(menu, button, old, dress.particles);
		Tap(0, 0);
		// A P(Clone) object shows the particles were instantiated as a copy while the original
		// stays.
		Assert.True(!old.activeSelf && !menu.activeSelf && item.activeSelf && GameObject.Find("P(Clone)") != null);
		Assert.Same(manager.imgs[1], item.GetComponent<SpriteRenderer>().sprite);
	}

	[Fact]
	public void J40_BlanketTapFinishesTheLook () {
		Level();
		GameObject go = Box("Chan"), front = Obj("Chanfont"), help = Obj("Help"), next = Obj("Next");
		Chan chan = go.AddComponent<Chan>();
		chan.render_chan = go.GetComponent<SpriteRenderer>();
		chan.ImgChan = new Sprite();
		chan.render_Toc = Obj("Toc").AddComponent<SpriteRenderer>();
		chan.ImgToc = new Sprite();
		chan.Chanfont = front;
		chan.particles = Obj("P");
		chan.Help = help;
		chan.baby = baby;
		chan.taytrai = Obj("Left");
		chan.tayphai = Obj("Right");
		chan.duoi = Obj("Tail");
		chan.BtNext = next.AddComponent<Animator>();
		// BtNext starts disabled so the final assertion proves the tap enabled it.
		chan.BtNext.enabled = false;
		On(go, help, chan.taytrai, chan.tayphai, chan.duoi);
		Tap(0, 0);
		Assert.Same(chan.ImgChan, chan.render_chan.sprite);
		Assert.Same(chan.ImgToc, chan.render_Toc.sprite);
		// help == null relies on Unity's destroyed-object equality, so the Help object was
		// destroyed, not just hidden.
		Assert.True(front.activeSelf && help == null && !go.collider2D.enabled && !go.GetComponent<Animator>().enabled);
		Assert.True(!chan.taytrai.activeSelf && !chan.tayphai.activeSelf && !chan.duoi.activeSelf && chan.BtNext.enabled);
		Assert.Equal(BabyState.StateBaby.Smile, baby.state);
	}

	/// <summary>
	/// Builds an ItemDen at (x, 2) with its collider off, so a lamp answers taps only after
	/// something earlier in the chain enables it; next is the lamp unlocked after this one, or null
	/// for the last.
	/// </summary>
	ItemDen Lamp (float x, ItemDen next) {
		GameObject go = Box("Den", x, 2);
		go.collider2D.enabled = false;
		ItemDen lamp = go.AddComponent<ItemDen>();
		lamp.Help = Obj("Help");
		lamp.NextItem = next;
		lamp.BtNext = Obj("Next").AddComponent<Animator>();
		lamp.BtNext.enabled = false;
		lamp.particles = Obj("P");
		lamp.renderBg = Obj("Background").AddComponent<SpriteRenderer>();
		lamp.imgBGTraiOJ = new Sprite();
		On(go);
		return lamp;
	}

	[Fact]
	public void J41_BlanketClosesTheEyesThenTheLampsGoOutInTurn () {
		Level();
		ItemDen last = Lamp(2, null), first = Lamp(0, last);
		GameObject go = Box("ItemChan", -3, 0), help = Obj("Help"), eyes = Box("Mat", 9, 9);
		go.AddComponent<TweenManager>().posNew = new Vector3(-3, -2, 0);
		ItemChan blanket = go.AddComponent<ItemChan>();
		blanket.Help = help;
		blanket.particles = Obj("P");
		blanket.NextControl = first;
		blanket.Mat = eyes;
		On(go, help);
		Tap(-3, 0);
		Assert.True(help == null && !go.collider2D.enabled);
		Player.Run(1.5f);
		Assert.Equal(new Vector3(-3, -2, 0), go.transform.position);
		// Once the blanket's tween reaches (-3, -2), the eyes are in state 2 and the first lamp is
		// unlocked with its help shown.
		Assert.True(State(eyes) == 2 && first.collider2D.enabled && first.Help.activeSelf);
		Tap(0, 2);
		Assert.True(State(first.gameObject) == 1 && !first.collider2D.enabled && last.collider2D.enabled);
		// A tap at the blanket's new position, followed by 1.6 of time, must not turn the first
		// lamp's collider back on.
		Tap(-3, -2);
		Player.Run(1.6f);
		Assert.False(first.collider2D.enabled);
		Tap(2, 2);
		// The last lamp, having no NextItem, swaps in the background sprite, enables BtNext and
		// plays done-action clip 0.
		Assert.True(last.renderBg.sprite == last.imgBGTraiOJ && last.BtNext.enabled && Plays(fx, fx.audio_DoneAction[0]));
	}
}
