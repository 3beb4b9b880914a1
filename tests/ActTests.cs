using UnityEngine;
using Xunit;
using static Rig;
using static Scenes;

public class ActTests
{
	static GameObject Usable(string name) => Sound(name).With<Collider>().With<Animator>().With<BasicUseScript>();

	[Fact]
	public void Drawer()
	{
		Hands();
		var drawer = Usable("Drawer");
		drawer.With<ACTDrawerUse>(d => (d.draweranimatorobject, d.drawersound) = (drawer, drawer));
		Use("Drawer");
		Assert.True(drawer.GetComponent<Animator>().GetBool("Opened") && Playing("Drawer"));
		Use("Drawer");
		Assert.False(drawer.GetComponent<Animator>().GetBool("Opened"));
	}

	[Fact]
	public void Faucet()
	{
		Hands();
		var drops = Hidden("Drops");
		Usable("Faucet").With<ACTFaucetUse>(f => f.drops = drops);
		Use("Faucet");
		Assert.True(Get<Animator>("Faucet").GetBool("go") && Playing("Faucet") && drops.active);
		Use("Faucet");
		Assert.False(drops.active);
	}

	[Fact]
	public void FirstBasementDoor()
	{
		Begin("Basement");
		Use("Door");
		Assert.Equal(("Boards are nailed across the door.", 5f), (Shown.text, Fade.displaytime));
		Assert.False(Playing("DoorSound"));
		Use("Hammer");
		Use("DoorBoard");
		Press("PickUp");
		Use("Door");
		Assert.True(Playing("DoorSound") && Get<Animator>("Door").GetBool("isopen"));
		Use("Door");
		Assert.False(Get<Animator>("Door").GetBool("isopen"));
	}

	[Fact]
	public void LightButton()
	{
		Begin("Basement");
		var light = Get<ACTPressLightButton>("LightSwitch1");
		Use("LightSwitch1");
		Assert.True(light.state && Playing("GlassSound") && light.lights.active);
		Assert.Equal(0.462f, light.transform.localPosition.y);
		Use("LightSwitch1");
		Assert.False(light.state || light.lights.active);
		Assert.Equal(0.513f, light.transform.localPosition.y);
	}

	[Fact]
	public void WolfButton()
	{
		Hands();
		Sound("GlassSound");
		var wolf = Hidden("Wolf").With<WolfAI>();
		var spot = Hidden("Spot");
		Thing("WolfButton", 0).With<BasicUseScript>().With<ACTPressWolfButton>(b => (b.wolf, b.spotsound) = (wolf, spot));
		Use("WolfButton");
		Assert.True(wolf.GetComponent<WolfAI>().chase && spot.active);
	}

	[Fact]
	public void SpeakerButton()
	{
		Hands();
		Usable("Speaker").With<ACTPressSpeakerButton>();
		Use("Speaker");
		Assert.True(Get<Animator>("Speaker").GetBool("pressed") && Playing("Speaker") && Get<AudioDeviceScript>("AudioHandler").playaudio);
	}

	[Fact]
	public void Radio()
	{
		Hands();
		Sound("SwitchFlickSound");
		var radio = Usable("Radio").With<ACTRadio>().GetComponent<AudioSource>();
		Use("Radio");
		Assert.False(radio.enabled);
		Assert.True(Playing("SwitchFlickSound"));
		Use("Radio");
		Assert.True(radio.enabled);
	}

	[Fact]
	public void Selector()
	{
		Hands();
		Usable("Selector").With<ACTTurnSelector>();
		Sound("ValveSqueak");
		var states = new int[4];
		for (int i = 0; i < 4; i++)
		{
			Use("Selector");
			states[i] = Get<Animator>("Selector").GetInteger("state");
		}
		Assert.Equal(new[] { 1, 2, 3, 1 }, states);
		Assert.True(Playing("ValveSqueak"));
	}

	[Fact]
	public void Valve()
	{
		Hands();
		var text = GameObject.Find("Text");
		Usable("Valve").With<ACTTurnValve>(v => v.textobject = text);
		Use("Valve");
		Assert.True(Persist.turnedvalveon && Get<Animator>("Valve").GetBool("turn") && Playing("Valve"));
		Run(10);
		Use("Valve");
		Assert.Equal(("You already turned the valve on.", 4f), (Shown.text, Fade.displaytime));
		Assert.False(Playing("Valve"));
		Usable("Valve2").With<ACTTurnValve>();
		Run();
		Assert.True(Get<ACTTurnValve>("Valve2").on);
	}

	[Fact]
	public void MachineWheel()
	{
		Hands();
		var wheel = Usable("Wheel").Fill<ACTUseMachineWheel>(false);
		Use("Wheel");
		Assert.True(Persist.outsidemachineturnedon && Get<Animator>("Wheel").GetBool("turn"));
		Assert.True(wheel.machinenoises.active && wheel.bubblenoises.active);
		var second = Usable("Wheel2").Fill<ACTUseMachineWheel>(false);
		Run(3);
		Assert.True(second.machineon && second.machinenoises.active && wheel.machinenoises.active);
	}
}
