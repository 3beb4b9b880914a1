using UnityEngine;
using Xunit;
using static Rig;
using static Scenes;

public class AlarmTests
{
	[Fact]
	public void AudioDevice()
	{
		Hands();
		var device = Get<AudioDeviceScript>("AudioHandler");
		device.playaudio = true;
		Run();
		Assert.False(device.playaudio || Playing("AudioHandler"));
		Persist.currentaudioclip = 2;
		device.doalarm = true;
		Run();
		Assert.True(device.alarm.active && device.blinker.active);
		device.playaudio = true;
		Run();
		Assert.True(Playing("AudioHandler"));
		Assert.Equal(device.clips[2], Get<AudioSource>("AudioHandler").clip);
		Assert.False(device.alarm.active || device.blinker.active || device.doalarm || device.playaudio);
	}

	[Fact]
	public void DistantWolfHowl()
	{
		Begin();
		Sound("Howl").With<DistantWolfHowlScript>();
		Run();
		Assert.False(Playing("Howl"));
		Persist.currentaudioclip = 1;
		Run();
		Assert.True(Playing("Howl"));
		Run(6);
		Assert.False(Playing("Howl"));
	}

	[Fact]
	public void YellingTrigger()
	{
		Hands();
		Trigger("Yelling").With<YellingTrigger>();
		Enter("Yelling");
		Assert.Equal((4, true), (Persist.currentaudioclip, Get<AudioDeviceScript>("AudioHandler").doalarm));
		Run();
		Assert.False(Exists("Yelling"));
		Hands();
		Persist.currentaudioclip = 5;
		Trigger("Yelling").With<YellingTrigger>();
		Enter("Yelling");
		Assert.Equal((5, false), (Persist.currentaudioclip, Get<AudioDeviceScript>("AudioHandler").doalarm));
	}

	[Fact]
	public void BasementLockAndMachineSound()
	{
		Begin();
		var lights = Obj("Lock").Fill<BasementElectricLockAI>();
		var sound = Sound("Machine").With<BasementMachineSoundScript>().GetComponent<AudioSource>();
		Persist.selector2state = 2;
		Persist.turnedvalvestem = Persist.turnedvalveon = true;
		Run();
		Assert.True(lights.R1.active && lights.R2.active && !lights.G1.active && !lights.G2.active);
		Assert.Equal(0, sound.volume);
		Obj("BasementMachineFuseDummy");
		Run();
		Assert.True(lights.G1.active && lights.G2.active && !lights.R1.active && !lights.R2.active);
		Assert.Equal(0.54f, sound.volume);
	}

	[Fact]
	public void WaterIndicator()
	{
		Begin();
		var lights = Obj("Indicator").Fill<WaterIndicatorScript>();
		Run();
		Assert.True(lights.R1.active && lights.R2.active && !lights.G1.active && !lights.G2.active);
		Persist.selector1state = 2;
		Run();
		Assert.True(lights.G1.active && lights.G2.active && !lights.R1.active && !lights.R2.active);
	}
}
