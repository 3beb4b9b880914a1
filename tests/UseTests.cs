/*
 * Checks the USE scripts that run when a held item is applied to a matching target. Tests either
 * use the real Scene1 or Basement objects, or build a target with Thing and UseList plus the
 * script under test. Each test checks the flag written to PERSIST, the sound played and the object
 * removed. Where a script raises an alarm, the test also checks currentaudioclip and whether an
 * Alarm appears.
 */
using UnityEngine;
using Xunit;
using static Rig;
using static Scenes;

public class UseTests
{
	[Fact]
	public void CutChainAndRope()
	{
		Begin("Scene1");
		// An extra chain target is placed for the scissors, alongside the rope already in Scene1.
		Thing("Chain", 30).UseList("Scissors", "Snip.").With<USECutChain>();
		Sound("CutChainSound");
		Use("Scissors");
		Use("shedrope");
		Assert.True(Playing("CutRopeSound"));
		// Cutting the rope sets clip 1; the Alarm object only appears after the next frame.
		Assert.Equal(1, Persist.currentaudioclip);
		Run();
		Assert.True(Exists("Alarm"));
		Assert.False(Exists("shedrope"));
		Use("Chain");
		Run();
		Assert.True(Playing("CutChainSound"));
		Assert.False(Exists("Chain"));
	}

	[Fact]
	public void ASecondCutRaisesNoNewAlarm()
	{
		Begin("Scene1");
		Thing("Chain", 30).UseList("Scissors", "Snip.").With<USECutChain>();
		Sound("CutChainSound");
		// With clip 3 already set, neither cut changes the clip or sets doalarm.
		Persist.currentaudioclip = 3;
		Use("Scissors");
		Use("shedrope");
		Use("Chain");
		Assert.Equal((3, false), (Persist.currentaudioclip, Get<AudioDeviceScript>("AudioHandler").doalarm));
	}

	[Fact]
	public void CutString()
	{
		Begin("Scene1");
		Use("Scissors");
		Use("String");
		Run();
		Assert.False(Exists("String") || Exists("DummyKey"));
		Assert.True(Exists("Key") && Persist.keycut && Playing("ScissorsSound"));
	}

	[Fact]
	public void FreeTheDoorBoard()
	{
		Begin("Basement");
		// numtopass 2 on the Board lets the hammer act on it as well as on the DoorBoard.
		Thing("Board", 30).UseList("Hammer", "Sawn.", 2).With<USEDestroyBoard>();
		Use("Hammer");
		Use("DoorBoard");
		Run();
		Assert.True(Playing("PullNailSound") && Persist.unblockedfirstbasementdoor);
		// Freeing the door board plays only the nail sound; the saw sound comes from the Board
		// afterwards.
		Assert.False(Exists("DoorBoard") || Playing("SawSound"));
		Use("Board");
		Assert.True(Playing("SawSound"));
	}

	static GameObject[] Glass(Component player)
	{
		// Parts are returned in the order dummy fuse, glass sound, machine sound, glass object;
		// the first three are handed to the script.
		var parts = new[] { Hidden("BasementMachineFuseDummy"), Sound("GlassBreak"), Sound("MachineSound"), Obj("Glass Object") };
		Thing("Machine", 0).UseList("Hammer", "It shatters.").With<USEGlassObject>(g =>
		{
			g.plr = player.gameObject;
			g.textobject = GameObject.Find("ItemText");
			(g.dummyfuse, g.glassSound, g.machinesound) = (parts[0], parts[1], parts[2]);
		});
		return parts;
	}

	[Fact]
	public void GlassObject()
	{
		var hands = Hands();
		var parts = Glass(hands);
		Apply("Hammer", "Machine");
		Assert.True(Persist.basementmachineon && parts[0].active && Playing("GlassBreak") && Playing("MachineSound"));
		Assert.Equal((0, ""), (hands.state, Held.text));
		// The glass object is gone 30 frames after breaking, while the machine keeps running.
		Run(30);
		Assert.False(Exists("Glass Object"));
		Assert.True(Playing("MachineSound"));
		// Reloading a scene built the same way shows that basementmachineon alone restores the
		// broken glass, the running machine and the dummy fuse.
		Engine.AddScene("Room", () => Glass(Player().GetComponent<InteractScript>()));
		Engine.Load("Room");
		Run(2);
		Assert.False(Exists("Glass Object"));
		Assert.True(Playing("MachineSound") && Exists("BasementMachineFuseDummy"));
	}

	[Fact]
	public void InsertFuse()
	{
		var hands = Hands();
		var parts = new[] { Hidden("FuseOnLight"), Hidden("Flicker"), Hidden("Fuse"), Sound("FuseSound") };
		Thing("FuseBox", 0).UseList("Fuse", "Click.").With<DisplayStats>().With<USEInsterFuse>(u =>
		{
			(u.lght, u.flicker, u.fuse, u.fusesound) = (parts[0], parts[1], parts[2], parts[3]);
			u.plr = hands.gameObject;
			u.textobject = GameObject.Find("ItemText");
		});
		Apply("Fuse", "FuseBox");
		Assert.True(parts[0].active && parts[1].active && parts[2].active && Playing("FuseSound"));
		Assert.Equal((0, ""), (hands.state, Held.text));
		var box = Get<GenericUseItemScript>("FuseBox");
		// After the fuse goes in, the box's first use text and numtopass change, so a second fuse
		// gets the refusal.
		Assert.Equal(("There's already a fuse inserted.", 0), (box.text[0], box.numtopass));
		Assert.Equal("The fuse is loose, but you can't push it in any further.", Get<DisplayStats>("FuseBox").mytext);
	}

	[Fact]
	public void LightTheCandle()
	{
		Hands();
		var flame = Hidden("Flame");
		Sound("LighterFlickSound");
		Thing("Candle", 0).UseList("Lighter", "It lights.").With<DisplayStats>().With<USELightCandle>(c => c.flame = flame);
		Apply("Lighter", "Candle");
		Assert.True(flame.active);
		Assert.Equal("A lit candle.", Get<DisplayStats>("Candle").mytext);
	}

	[Fact]
	public void SmallCabinetLock()
	{
		Begin("Basement");
		Use("Hammer");
		Use("SmallLock");
		Run();
		Assert.True(Persist.unlockedsmallcabinet && Playing("LockSound"));
		Assert.False(Exists("SmallLock"));
	}

	[Fact]
	public void SmallCabinetBack()
	{
		Begin("Basement");
		Use("Hammer");
		Use("CabinetBack");
		Run();
		Assert.True(Persist.openedsmallcabinetback && Playing("UnscrewSound"));
		Assert.False(Exists("CabinetBack"));
	}

	[Fact]
	public void OutsideMachinePanel()
	{
		Hands();
		Sound("UnscrewSound");
		Thing("Panel", 0).UseList("Screwdriver", "Off.").With<USEOutsideMachinePanel>();
		Apply("Screwdriver", "Panel");
		Assert.True(Persist.unscrewedoutsidepanel && Playing("UnscrewSound"));
		// A second panel built after the flag is set removes itself on the next frame, along with
		// the first.
		Thing("Panel2", 3).With<GenericUseItemScript>().With<USEOutsideMachinePanel>();
		Run();
		Assert.False(Exists("Panel") || Exists("Panel2"));
	}

	[Fact]
	public void Sinew()
	{
		Hands();
		Sound("SinewSnipSound");
		Thing("Sinew", 0).UseList("Knife", "Snip.").With<USESinew>();
		Apply("Knife", "Sinew");
		Run();
		Assert.True(Playing("SinewSnipSound"));
		Assert.False(Exists("Sinew"));
	}

	[Fact]
	public void UnlockOutsideCabinet()
	{
		Begin("Scene1");
		// One frame before applying the key lets Scene1's startup scripts run.
		Run();
		Apply("Key", "CabinetLock");
		Assert.True(Get<USEUnlockCabinet>("CabinetLock").unlocked && Persist.unlockedoutsidecabinet && Playing("UnlockSound"));
	}

	[Fact]
	public void UnlockShed()
	{
		Begin("Scene1");
		Run();
		Apply("Key", "ShedLock");
		Assert.True(Get<USEUnlockShed>("ShedLock").unlocked && Playing("UnlockSound"));
		// Unlocking the shed sets clip 0, and the Alarm appears one frame later.
		Assert.Equal(0, Persist.currentaudioclip);
		Run();
		Assert.True(Exists("Alarm"));
	}

	[Fact]
	public void ValveStem()
	{
		Hands();
		Sound("Stem").With<Collider>().UseList("Wrench", "It turns.").With<USEValveStem>();
		Apply("Wrench", "Stem");
		Assert.True(Persist.turnedvalvestem && Playing("Stem"));
		Run(10);
		Press("Interact");
		// Ten frames later, a new Interact press still finds the stem's sound playing.
		Assert.True(Playing("Stem"));
	}
}
