/*
 * Exercises two shared mechanics: BabyState's timed return from Smile to SmileDf, and DrapItem in
 * its Drap and AutoTween modes.
 */
using UnityEngine;
using Xunit;

public class MechanicsTests : Scene {
	[Fact]
	public void J11_SmileGoesBackToSmileDfAfterTwoSeconds () {
		BabyState baby = Baby();
		// State 2 is Smile here: it sets the mouth animator to 1 and plays audio_BabySmile.
		baby.SetStateBaby(2);
		Assert.Equal(1, baby.MouthAni.GetInteger("state"));
		Assert.True(Plays(baby.GetComponent<SoundEffect>(), baby.GetComponent<SoundEffect>().audio_BabySmile));
		Player.Run(1.9f);
		Assert.Equal(BabyState.StateBaby.Smile, baby.state);
		Player.Run(0.2f);
		Assert.Equal(BabyState.StateBaby.SmileDf, baby.state);
		Assert.Equal(0, baby.MouthAni.GetInteger("state"));
		// A Smile replaced after 1 by state 3 must not be reverted when the old two-second timer
		// would end, so at 2.1 the state is still Drink.
		baby.SetStateBaby(2);
		Player.Run(1);
		baby.SetStateBaby(3);
		Player.Run(1.1f);
		Assert.Equal(BabyState.StateBaby.Drink, baby.state);
	}

	[Fact]
	public void J12_DrapFollowsThePointerAndSnapsBack () {
		Cam();
		GameObject toy = Box("Toy", 2, 0);
		GameObject help1 = Obj("Help1"), help2 = Obj("Help2");
		DrapItem item = toy.AddComponent<DrapItem>();
		item.typeAction = DrapItem.TypeAction.Drap;
		item.positionDefaultToUse = new Vector3(2, 0, 0);
		item.layerDrap = 5;
		item.ShowHelp = true;
		item.Help1 = help1;
		item.Help2 = help2;
		On(toy, help1);
		// While dragged, the toy follows the pointer to (-1, 1), takes layerDrap as its sorting
		// order and swaps Help1 for Help2.
		Drag(2, 0, -1, 1);
		Assert.Equal(new Vector3(-1, 1, 0), toy.transform.position);
		Assert.Equal(5, toy.renderer.sortingOrder);
		Assert.True(help2.activeSelf);
		Player.Release();
		Player.Frame();
		Assert.Equal(new Vector3(2, 0, 0), toy.transform.position);
		Assert.Equal(0, toy.renderer.sortingOrder);
		Assert.True(help1.activeSelf && !help2.activeSelf);
		// StopMove turns the collider off within 1.1.
		item.StopMove();
		Player.Run(1.1f);
		Assert.False(toy.collider2D.enabled);
	}

	[Fact]
	public void J12_AutoTweenReachesItsTargetThenSendsItsMessage () {
		Cam();
		GameObject toy = Box("Toy"), next = Box("Next"), hint = Obj("Hint");
		DrapItem item = toy.AddComponent<DrapItem>();
		item.typeAction = DrapItem.TypeAction.AutoTween;
		item.PosTarget_AutoTween = new Vector3(3, 2, 0);
		item.Scale_AutoTween = new Vector3(2, 2, 1);
		item.ObjectSendMess_AutoTween = next;
		item.SendMessFinish_AutoTween = "ShowHelp";
		next.AddComponent<ShowHelpItem>().Help = hint;
		On(toy, next);
		// The tap starts the tween; its end and the ShowHelp message land between 1.4 and 1.6.
		Tap(0, 0);
		Player.Run(1.4f);
		Assert.False(hint.activeSelf);
		Player.Run(0.2f);
		Assert.Equal(new Vector3(3, 2, 0), toy.transform.position);
		Assert.Equal(new Vector3(2, 2, 1), toy.transform.localScale);
		Assert.True(hint.activeSelf);
	}
}
