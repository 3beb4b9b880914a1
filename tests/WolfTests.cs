/*
 * Checks the wolf's patrol, spotting, chase and catch, and the two camera distortion scripts that
 * react to it. The Wolf helper puts the player at the origin through Hands(), fills every
 * GameObject field of WolfAI with a new object, and sets three patrol points, a layer mask with
 * every bit set, and a 0.5 reactiontimer. Each test then steps frames and reads the wolf's fields:
 * i as the current point, and the chase and spotted flags.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;
using static Rig;
using static Scenes;

public class WolfTests
{
	static WolfAI Wolf(float z)
	{
		Hands();
		Sound("CatchSound");
		var wolf = Obj("Wolf", 0, 0, z).With<Collider>().With<NavMeshAgent>().Fill<WolfAI>();
		// The door is moved to x 50, out of the wolf's path, unless a test places it back.
		wolf.door.With<Animator>().transform.position = new Vector3(50, 0, 0);
		wolf.blackimage.With<fadeinblack>();
		wolf.plr = GameObject.Find("FPSController");
		wolf.points = new[] { Obj("P0").transform, Obj("P1", 0, 5, 10).transform, Obj("P2", 10, 5, 10).transform };
		wolf.ignorewolflayer = ~0;
		wolf.reactiontimer = 0.5f;
		// The spotted sound starts off so that the tests can see the spotting switch it on.
		wolf.spottedsound.SetActive(false);
		return wolf;
	}

	[Fact]
	public void Patrol()
	{
		var wolf = Wolf(0);
		Run(10);
		// After 10 frames the wolf is at z 3.5 on its way along the patrol points; by frame 29 it
		// targets point 2, and by frame 59 point 1.
		Near(new Vector3(0, 0, 3.5f), wolf.transform.position);
		Run(19);
		Assert.Equal(2, wolf.i);
		Run(30);
		Assert.Equal(1, wolf.i);
		Assert.False(wolf.chase);
	}

	[Fact]
	public void Spotting()
	{
		var wolf = Wolf(-10);
		// With a 0.5 reactiontimer, five 0.1 frames leave the wolf calm, and seven see it chasing.
		Run(5);
		Assert.False(wolf.chase || wolf.spottedsound.active);
		Run(2);
		Assert.True(wolf.chase && wolf.spottedsound.active);
	}

	[Fact]
	public void ChaseAndCatch()
	{
		var wolf = Wolf(-8);
		// A huge reactiontimer and chase set by hand test the chase on its own.
		wolf.reactiontimer = 99;
		wolf.chase = true;
		Run(2);
		Assert.True(wolf.cs.active);
		Assert.Equal(8, wolf.GetComponent<NavMeshAgent>().speed);
		// At speed 8, two frames of 0.1 cover 1.6, so the wolf moves from z -8 to -6.4.
		Assert.Equal(-6.4f, wolf.transform.position.z, 3);
		Run(6);
		// By frame 8 the wolf has caught the player: the hall is reset, the lights go off, the
		// fade is at full and the flash is moved to its set spot.
		Assert.False(wolf.gameObject.active || wolf.blockhall.active || wolf.backofhall.active);
		Assert.True(wolf.longhall.active && Playing("CatchSound"));
		Assert.False(wolf.light1.active || wolf.light2.active || wolf.switch1.active || wolf.switch2.active || wolf.flicker.active);
		Assert.Equal(1, wolf.blackimage.GetComponent<fadeinblack>().a);
		Near(new Vector3(258.89f, -2.78f, 297.33f), wolf.flash.transform.position);
	}

	[Fact]
	public void BreaksThroughAClosedDoor()
	{
		var wolf = Wolf(0);
		wolf.boards.SetActive(false);
		// A door placed at z 3 lies on the wolf's route, so one frame breaks it and shows the
		// boards.
		wolf.door.transform.position = new Vector3(0, 0, 3);
		Run();
		Assert.False(wolf.door.active);
		Assert.True(wolf.boards.active);
	}

	[Fact]
	public void InsanityByAngle()
	{
		Begin();
		var wolf = Obj("Wolf", 10);
		var eye = Obj("Eye").With<MotionBlur>().With<VignetteAndChromaticAberration>().With<InsanityBasedOnAngle>(i => i.wolf = wolf);
		Run();
		Assert.Equal(0.5f / 1.1f, eye.GetComponent<MotionBlur>().blurAmount, 4);
		Assert.Equal((15f, 3.5f), (eye.GetComponent<VignetteAndChromaticAberration>().chromaticAberration, eye.GetComponent<VignetteAndChromaticAberration>().intensity));
		wolf.SetActive(false);
		Run();
		// With the wolf inactive, blur and vignette intensity drop to 0 while the aberration stays
		// at 15.
		Assert.Equal((0f, 0f, 15f), (eye.GetComponent<MotionBlur>().blurAmount, eye.GetComponent<VignetteAndChromaticAberration>().intensity, eye.GetComponent<VignetteAndChromaticAberration>().chromaticAberration));
	}

	[Fact]
	public void InsanityByDistance()
	{
		Begin();
		var wolf = Obj("Wolf", 0, 0, 7.5f);
		var eye = Obj("Eye").With<MotionBlur>().With<VignetteAndChromaticAberration>().With<SetInsanityBasedOnDistance>(s =>
		{
			s.wolf = wolf;
			s.curve = new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, 0.2f));
		});
		Run();
		// 0.6 lies halfway between the curve's end values 1 and 0.2. At z 40 the blur sits at the
		// curve's far end, 0.2.
		Assert.Equal(0.6f, eye.GetComponent<MotionBlur>().blurAmount, 4);
		Assert.Equal(18f, eye.GetComponent<VignetteAndChromaticAberration>().chromaticAberration, 3);
		wolf.transform.position = new Vector3(0, 0, 40);
		Run();
		Assert.Equal(0.2f, eye.GetComponent<MotionBlur>().blurAmount, 4);
	}
}
