/*
 * Checks that the PERSIST object carries progress across scene loads. Each test changes or sets
 * its flags, reloads a scene with Engine.Load, and then expects the scene's objects rebuilt to
 * match those flags: animator states, unlocked locks, removed obstacles and the player's spawn
 * position.
 */
using UnityEngine;
using Xunit;
using static Rig;
using static Scenes;

public class PersistTests
{
	[Fact]
	public void SurvivesSceneLoads()
	{
		Begin("MonologueScene");
		var persist = GameObject.Find("PERSIST");
		var music = GameObject.Find("MonologueMusic");
		Engine.Load("Basement");
		// Reference equality proves that the same objects survive the load instead of being
		// recreated.
		Assert.True(GameObject.Find("PERSIST") == persist && GameObject.Find("MonologueMusic") == music);
	}

	[Fact]
	public void Outside()
	{
		Begin("Scene1");
		Use("selectorthing");
		Assert.Equal(2, Persist.selector1state);
		Assert.True(Exists("shedrope") && Exists("shedchain"));
		// These flags are set by hand before the reload, standing in for finishing those puzzles.
		Persist.unlockedoutsidecabinet = Persist.keycut = true;
		Engine.Load("Scene1");
		// Two frames give the scene's startup scripts time to apply the persisted state.
		Run(2);
		Assert.Equal((2, 1), (Get<Animator>("selectorthing").GetInteger("state"), Get<Animator>("selectorthing 1").GetInteger("state")));
		Assert.True(Get<USEUnlockCabinet>("CabinetLock").unlocked && Get<USEUnlockShed>("ShedLock").unlocked && Exists("Key"));
		Assert.False(Exists("String") || Exists("DummyKey") || Exists("shedrope") || Exists("shedchain"));
		Assert.Equal(257.09f, GameObject.Find("FPSController").transform.position.x);
	}

	[Fact]
	public void Basement()
	{
		Begin("Basement");
		Assert.Equal((Persist.nakedtime, 6f), (Shown.text, Fade.displaytime));
		Use("LightSwitch1");
		Assert.True(Persist.basementlight1);
		Persist.basementfuse = Persist.unblockedfirstbasementdoor = Persist.unlockedsmallcabinet = Persist.openedsmallcabinetback = true;
		Engine.Load("Basement");
		Assert.Equal(Persist.confusedtext, Get<DisplayStats>("Flashlight").mytext);
		// The opening naked-time text shows only on the first visit; the reload shows something
		// else.
		Assert.NotEqual(Persist.nakedtime, Shown.text);
		Run(2);
		Assert.True(Get<ACTPressLightButton>("LightSwitch1").state && !Get<ACTPressLightButton>("LightSwitch2").state);
		Assert.True(Exists("FuseOnLight") && Exists("FlickerLightObject") && Persist.basementfuse);
		Assert.False(Exists("DoorBoard") || Exists("SmallLock") || Exists("CabinetBack"));
	}

	[Fact]
	public void DisabledOnStart()
	{
		Begin();
		Obj("Hidden").With<Setdisabledonstart>();
		// With idisabled set, the object stays active; without it, the first frame disables it.
		Obj("Kept").With<Setdisabledonstart>(s => s.idisabled = true);
		Run();
		Assert.False(Exists("Hidden"));
		Assert.True(Exists("Kept"));
	}
}
