/*
 * Tests the player's InteractScript through the Rig helpers. Each test builds a fresh scene with
 * Hands(), places objects with Thing or Sound, aims and presses with Use, Press or Apply, then
 * steps frames with Run and checks hands.state, the Shown and Held texts, sounds and item effects.
 * As the assertions use it, state is 0 with empty hands, 1 while an item is held, and 2 while the
 * AudioHandler's sound blocks interaction. Timed effects are checked at frame counts, each Run
 * frame being a 0.1 step.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;
using static Rig;
using static Scenes;

public class HandsTests
{
	[Fact]
	public void LookAndRead()
	{
		var hands = Hands();
		// The sign needs a Collider and ItemLayer to be aimed at; playsound makes reading it start
		// the sign's own AudioSource.
		var sign = Sound("Sign").With<Collider>().With<DisplayStats>(d =>
		{
			d.mytext = "A note.";
			d.texttime = 2;
			d.playsound = true;
		});
		sign.layer = ItemLayer;
		Use("Sign");
		Assert.True(hands.basiccursor.active);
		Assert.Equal("A note.", Shown.text);
		Assert.True(Playing("Sign"));
		// 14 frames, 1.4 in total, bring the text to full alpha; 20 more frames, 34 in all, fade
		// it out again.
		Run(14);
		Assert.InRange(Shown.color.a, 1, 1.1f);
		// Compared with == so that a component Unity has destroyed counts as null.
		Assert.True(sign.GetComponent<DisplayStats>() == null);
		Run(20);
		Assert.True(Shown.color.a <= 0);
		sign.SetActive(false);
		// With the sign inactive there is nothing under the cursor, so the basic cursor goes off.
		Run();
		Assert.False(hands.basiccursor.active);
	}

	[Fact]
	public void ReadingKeepsTheStatsOfOtherLayersAndBlocksPickingUpUnread()
	{
		var hands = Hands();
		Thing("Sign", 0).With<DisplayStats>(d => d.mytext = "Sign");
		Thing("Box", 3, ItemLayer).With<DisplayStats>(d => d.mytext = "Box");
		Use("Sign");
		// A second Use on a default-layer object reads it again instead of consuming its
		// DisplayStats.
		Use("Sign");
		Assert.True(Get<DisplayStats>("Sign") != null);
		// The first Use on an ItemLayer object shows its text and leaves state at 0; only the
		// second Use picks it up.
		Use("Box");
		Assert.Equal((0, "Box"), (hands.state, Shown.text));
		Use("Box");
		Assert.Equal(1, hands.state);
	}

	[Fact]
	public void PickUpAndThrow()
	{
		var hands = Hands();
		var box = Thing("Box", 0, ItemLayer);
		Thing("Crate", 3, ItemLayer);
		Use("Box");
		Assert.True(Playing("GetSound"));
		Assert.False(box.active);
		Assert.Equal("Box", Held.text);
		Run();
		Assert.True(hands.textcursorobject.active);
		Go("Crate");
		// Both buttons go in on the same single frame, which the test expects to throw the held
		// box forward along z at speed 3.
		Run(1, "PickUp", "Interact");
		Assert.True(Playing("ThrowSound"));
		Assert.True(box.active);
		Near(new Vector3(0, 0, 3), box.GetComponent<Rigidbody>().velocity);
		Assert.Equal(90, box.transform.rotation.eulerAngles.x);
		Assert.Equal((0, ""), (hands.state, Held.text));
		Assert.True(Exists("Crate"));
	}

	[Fact]
	public void Flashlight()
	{
		var hands = Hands();
		Persist.didbasementonce = true;
		Thing("Flashlight", 0, ItemLayer);
		Use("Flashlight");
		Assert.True(hands.flashlightspot.active);
		// Clicking the flashlight off sets audio clip 3 and brings up an Alarm, because
		// didbasementonce was set first.
		Press("Interact");
		Assert.False(hands.flashlightspot.active);
		Assert.True(Playing("FlashlightClickSound"));
		Assert.Equal(3, Persist.currentaudioclip);
		Assert.True(Exists("Alarm"));
		Press("Interact");
		Assert.True(hands.flashlightspot.active);
		Press("PickUp");
		Run();
		Assert.False(hands.flashlightspot.active);
	}

	[Fact]
	public void FlashlightRaisesNoAlarmOutsideTheBasementOrPastClipThree()
	{
		Hands();
		Thing("Flashlight", 0, ItemLayer);
		Use("Flashlight");
		// No Interact press follows the pickup here, so the expected clip of -1 and the cleared
		// doalarm show that no alarm was raised.
		Run();
		Assert.Equal((-1, false), (Persist.currentaudioclip, Get<AudioDeviceScript>("AudioHandler").doalarm));
		Persist.didbasementonce = true;
		// With the clip already at 4, the expected values stay unchanged.
		Persist.currentaudioclip = 4;
		Run();
		Assert.Equal((4, false), (Persist.currentaudioclip, Get<AudioDeviceScript>("AudioHandler").doalarm));
	}

	[Fact]
	public void Syringe()
	{
		var hands = Hands();
		var camera = hands.gameObject;
		Sound("SyringeUse");
		var syringe = Thing("Syringe", 0, ItemLayer);
		Use("Syringe");
		// Interact uses the held syringe: the camera effects jump, the syringe object is destroyed
		// and the hand empties.
		Press("Interact");
		Assert.Equal((100f, 12f), (camera.GetComponent<VignetteAndChromaticAberration>().chromaticAberration, camera.GetComponent<Twirl>().angle));
		Assert.Equal(("The needle breaks off in your arm.", 3f), (Shown.text, Fade.displaytime));
		Assert.True(syringe == null);
		Assert.True(hands.obihave == null);
		Assert.Equal(0, hands.state);
		Assert.True(Playing("SyringeUse"));
		Run(21);
		Assert.Equal((0f, 0f), (camera.GetComponent<VignetteAndChromaticAberration>().chromaticAberration, camera.GetComponent<Twirl>().angle));
	}

	[Fact]
	public void Lighter()
	{
		var hands = Hands();
		Sound("LighterFlickSound");
		Thing("Lighter", 0, ItemLayer);
		Use("Lighter");
		Press("Interact");
		Assert.True(hands.sparkparts.GetComponent<ParticleSystem>().isPlaying);
		Assert.True(Playing("LighterFlickSound"));
		// One press frame leaves the light 0.3 below 4.5, so 4.2 is expected; after 15 more frames
		// it is back at 0.
		Assert.Equal(4.5f - 0.3f, hands.lighterlight.GetComponent<Light>().intensity, 4);
		Run(15);
		Assert.Equal(0, hands.lighterlight.GetComponent<Light>().intensity);
	}

	[Fact]
	public void HedgeClippers()
	{
		var hands = Hands();
		Thing("Hedge Clippers", 0, ItemLayer);
		Use("Hedge Clippers");
		Run();
		Assert.True(hands.maze.active);
		Assert.False(hands.invisblocker.active);
	}

	[Fact]
	public void BusyWhileTheAudioDevicePlays()
	{
		var hands = Hands();
		var box = Thing("Box", 0, ItemLayer);
		// Starting the device's sound before the Use makes the Use enter state 2 rather than pick
		// up the box.
		Get<AudioSource>("AudioHandler").Play();
		Use("Box");
		Assert.Equal(2, hands.state);
		Assert.False(hands.basiccursor.active);
		Assert.True(box.active);
		Run(20);
		Assert.Equal(0, hands.state);
		// The box is picked up once the sound has ended; playing the sound again afterwards leaves
		// the held item and state 1 alone.
		Use("Box");
		Get<AudioSource>("AudioHandler").Play();
		Run(20);
		Assert.Equal((1, box), (hands.state, hands.obihave));
	}

	[Fact]
	public void UseHeldItem()
	{
		Hands();
		Thing("Box", 0).UseList("Key", "It opens.", 7);
		Thing("Wall", 3);
		Apply("Key", "Box");
		Assert.Equal(("It opens.", 3f, 7), (Shown.text, Fade.displaytime, Get<GenericUseItemScript>("Box").numtopass));
		Use("Wall");
		// A target with no use list answers with the fallback text, shown for 2 rather than 3.
		Assert.Equal(("There's no use for that here.", 2f), (Shown.text, Fade.displaytime));
	}

	[Fact]
	public void AnItemNotOnTheUseListShowsNothing()
	{
		Hands();
		Thing("Box", 0).UseList("Key", "It opens.", 7);
		Apply("Stick", "Box");
		Assert.Equal(("", 0), (Shown.text, Get<GenericUseItemScript>("Box").numtopass));
	}

	[Fact]
	public void Thoughts()
	{
		Hands();
		Press("Think");
		Assert.Equal(("\"...mom?\"", 2f, true), (Shown.text, Fade.displaytime, Fade.vis));
		// One frame after the press the text is still fading in, so its alpha is near 0.
		Assert.InRange(Shown.color.a, 0, 0.2f);
	}
}
