/*
 * Follows the story scenes from start to finish. Each test loads a scene, runs a counted number of
 * 0.1 frames or presses Interact, and checks the texts, fades, sounds and camera state, and which
 * level Application.loadedLevelName reports once the scene's timer or last page moves the game on.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;
using static Rig;
using static Scenes;

public class StoryTests
{
	[Fact]
	public void Monologue()
	{
		Begin("MonologueScene");
		Run(3);
		// After three frames the press turns to page two, whose text starts at alpha 0 and reaches
		// full alpha 15 frames later.
		Press("Interact");
		Assert.Equal(("Nobody was on the line.", 0f), (Shown.text, Shown.color.a));
		Assert.Equal("(2/3)", Get<Text>("PageNum").text);
		Run(15);
		Assert.InRange(Shown.color.a, 1, 1.1f);
		Press("Interact");
		Press("Interact");
		Assert.Equal("Title", Application.loadedLevelName);
	}

	[Fact]
	public void Title()
	{
		Begin("MonologueScene");
		Engine.Load("Title");
		var sounds = new[] { GameObject.Find("BarkSound"), GameObject.Find("ArgueSound"), GameObject.Find("RingingSound") };
		var black = Get<TitleTimer>("TitleTimer").blackimage;
		// After 30 frames, 3.0 in total, the camera has reached its set pose, and the monologue
		// music still plays.
		Run(30);
		var camera = GameObject.Find("TitleCamera").transform;
		Assert.Equal(0, camera.GetComponent<Twirl>().angle);
		Near(new Vector3(0, 0, 3), camera.position);
		Assert.Equal(15, camera.rotation.eulerAngles.z, 3);
		Assert.True(Exists("MonologueMusic"));
		// At 42 frames the title ends: its sounds stop, the black image shows, the carried-over
		// music is removed and WaterScene loads.
		Run(12);
		Assert.All(sounds, s => Assert.False(s.active));
		Assert.True(black.active);
		Assert.False(Exists("MonologueMusic"));
		Assert.Equal("WaterScene", Application.loadedLevelName);
	}

	[Fact]
	public void Credits()
	{
		Begin();
		var text = Label("Text", "Made by");
		text.With<CreditsTextAdvance>(c =>
		{
			c.monologue = new[] { "Made by", "Thanks" };
			c.textobject = text;
		});
		// Each press moves to the next entry of monologue; a press past the last entry loads
		// WaterScene.
		Press("Interact");
		Assert.Equal("Thanks", Shown.text);
		Press("Interact");
		Assert.Equal("WaterScene", Application.loadedLevelName);
	}

	[Fact]
	public void WaterScene()
	{
		Begin("WaterScene");
		var ocean = GameObject.Find("OceanAmbientSound");
		var black = Get<WaterTimer>("WaterTimer").blackimage;
		// 52 frames end the water scene and move on to Scene1.
		Run(52);
		Assert.False(ocean.active);
		Assert.True(black.active);
		Assert.Equal("Scene1", Application.loadedLevelName);
		Begin();
		// When done is set, the water scene does not move on: after 60 frames it is still loaded,
		// without its music, and Escape quits.
		Persist.done = true;
		Engine.Load("WaterScene");
		Run(60);
		Assert.Equal("WaterScene", Application.loadedLevelName);
		Assert.False(Exists("WaterMusic"));
		Press("Escape");
		Assert.True(Engine.quitRequested);
	}

	[Fact]
	public void FadeInBlack()
	{
		Begin();
		var black = Hidden("Black");
		Obj("Fade").With<fadeinblack>(f => f.canvasblack = black).GetComponent<fadeinblack>().doStuff();
		Run();
		Assert.True(black.active);
		Assert.Equal("Scene1", Application.loadedLevelName);
	}

	[Fact]
	public void FadeInSound()
	{
		Begin("WaterScene");
		var ocean = Get<AudioSource>("OceanAmbientSound");
		// Volume is checked after 9, 20 and 40 frames in total: silent, then 0.55, then full.
		Run(9);
		Assert.Equal(0, ocean.volume);
		Run(11);
		Assert.Equal(0.55f, ocean.volume, 3);
		Run(20);
		Assert.Equal(1, ocean.volume);
	}
}
