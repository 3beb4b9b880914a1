/*
 * Checks scripts on trigger volumes. Trigger() puts a trigger collider at z 5, and Enter() moves
 * the player onto it and runs a frame. Each test then expects the trigger's effect and, for the
 * one-shot triggers, that the trigger has removed or disabled itself. The flicker and blink
 * scripts are checked frame by frame.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Rig;
using static Scenes;

public class TriggerTests
{
	[Fact]
	public void DontTouch()
	{
		Hands();
		Sound("Yell");
		Trigger("DontTouch").With<DontTouchScript>();
		Enter("DontTouch");
		Run();
		Assert.True(Playing("Yell"));
		Assert.False(Exists("DontTouch"));
	}

	[Fact]
	public void Room2()
	{
		var hands = Hands();
		var (room2, longhall) = (Hidden("Room2"), Obj("LongHall"));
		Thing("Box", 0, ItemLayer);
		Use("Box");
		// The trigger is given the player object so that it can empty the held box as the rooms
		// swap.
		var trigger = Trigger("Room2Trigger").With<Room2Trigger>(r => (r.room2, r.longhall, r.plr) = (room2, longhall, hands.gameObject));
		Enter("Room2Trigger");
		Assert.True(room2.active);
		Assert.False(longhall.active || trigger.active);
		Assert.True(hands.state == 0 && hands.obihave == null);
		Assert.Equal("", Held.text);
	}

	[Fact]
	public void TextTrigger()
	{
		Hands();
		var text = GameObject.Find("Text");
		Trigger("Note").With<TextTriggerScript>(t => (t.textobject, t.text) = (text, "Something moved."));
		Enter("Note");
		// Trigger text stays up for 14, far longer than the 2 or 3 used for item texts.
		Assert.Equal(("Something moved.", 14f), (Shown.text, Fade.displaytime));
		Run();
		Assert.False(Exists("Note"));
	}

	[Fact]
	public void LightFlicker()
	{
		Begin();
		var lamp = Obj("Lamp");
		var flicker = Sound("Flicker").With<GenericLightFlicker>(f => (f.ob, f.flickerspeed) = (lamp, 1)).GetComponent<GenericLightFlicker>();
		var seen = new HashSet<bool>();
		for (int i = 0; i < 60; i++)
		{
			Run();
			// Every frame, the lamp's active flag must match the script's state, and across 60
			// frames both states have to appear.
			Assert.Equal(flicker.state, lamp.active);
			seen.Add(flicker.state);
		}
		Assert.Equal(2, seen.Count);
		var blink = Obj("Blink").With<Light>().With<LightBlinkScript>(b => b.blinkrate = 3).GetComponent<Light>();
		// With blinkrate 3 the light is on after 3 frames, off after 4, and on again after 8.
		Run(3);
		Assert.True(blink.enabled);
		Run();
		Assert.False(blink.enabled);
		Run(4);
		Assert.True(blink.enabled);
	}
}
