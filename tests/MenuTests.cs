/*
 * Drives the main menu and pause menu scripts directly and checks the results in engine state:
 * scene loads, quit requests, opened URLs printed to the console, audio volume, mouse sensitivity
 * and cursor locking. PauseMenu() is the shared entry point for the pause-menu tests; it starts
 * Scene1 and opens the menu with Escape.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;
using static Rig;
using static Scenes;

public class MenuTests
{
	static MenuScript PauseMenu()
	{
		Begin("Scene1");
		// Escape goes in only on the first of the two frames, and the second frame lets the menu
		// settle before its script is fetched.
		Run(2, "Escape");
		return Get<MenuScript>("PauseMenu");
	}

	[Fact]
	public void BeginGame()
	{
		Begin();
		Get<MenuInteractScript>("MainMenu").begingame();
		Run();
		Assert.Equal("MonologueScene", Application.loadedLevelName);
	}

	[Fact]
	public void Quit()
	{
		Begin();
		Get<MenuInteractScript>("MainMenu").exitgame();
		Assert.True(Engine.quitRequested);
		PauseMenu().escagame();
		Assert.True(Engine.quitRequested);
	}

	[Fact]
	public void Links()
	{
		Begin();
		var output = new StringWriter();
		// Captures console output so that each opened URL can be counted as a printed line.
		Console.SetOut(output);
		var menu = Get<MenuInteractScript>("MainMenu");
		foreach (var link in new Action[] { menu.fb, menu.tms, menu.tmm, menu.tw, menu.bl, menu.yu, menu.pt })
			link();
		// Seven distinct "open URL" lines mean each of the seven link methods opens a different
		// address.
		Assert.Equal(7, output.ToString().Split('\n').Where(l => l.StartsWith("open URL: http")).Distinct().Count());
	}

	[Fact]
	public void Volume()
	{
		var menu = PauseMenu();
		menu.upvol();
		Run();
		// One step up from 1.0 gives 1.1, and two steps down from there give 0.9, so each step is
		// 0.1.
		Assert.Equal(1.1f, AudioListener.volume, 4);
		Assert.Equal("1.1", Get<Text>("VolText").text);
		menu.downvol();
		menu.downvol();
		Run();
		Assert.Equal(0.9f, AudioListener.volume, 4);
	}

	[Fact]
	public void MouseSensitivity()
	{
		var menu = PauseMenu();
		menu.upsens();
		Run();
		var look = Get<FirstPersonController>("FPSController").m_MouseLook;
		// Sensitivity moves in steps of 0.2: one up gives 1.2 on both axes, and one down returns
		// to 1.
		Assert.Equal((1.2f, 1.2f), (look.XSensitivity, look.YSensitivity));
		Assert.Equal("1.2", Get<Text>("SensitivityText").text);
		menu.downsens();
		Run();
		Assert.Equal(1f, look.XSensitivity, 4);
	}

	[Fact]
	public void VolumeAndSensitivityAreClampedAtBothEnds()
	{
		var menu = PauseMenu();
		for (int i = 0; i < 30; i++)
		{
			menu.upvol();
			menu.upsens();
		}
		Run();
		// Thirty steps up stop at the caps, 2 for volume and 5 for sensitivity, and forty steps
		// down stop at 0.
		Assert.Equal((2f, 5f), (AudioListener.volume, Persist.currentsensitive));
		for (int i = 0; i < 40; i++)
		{
			menu.downvol();
			menu.downsens();
		}
		Run();
		Assert.Equal((0f, 0f), (AudioListener.volume, Get<FirstPersonController>("FPSController").m_MouseLook.YSensitivity));
		Begin();
		Persist.currentsensitive = 9;
		Run();
		// A value of 9 written straight into PERSIST is kept, so the clamping happens only in the
		// menu buttons.
		Assert.Equal(9, Persist.currentsensitive);
	}

	[Fact]
	public void PauseMenuToggle()
	{
		Begin("Scene1");
		Run();
		Assert.Equal((false, CursorLockMode.Locked), (Cursor.visible, Cursor.lockState));
		Press("Escape");
		Assert.True(Exists("PauseMenu"));
		Assert.Equal((true, CursorLockMode.None), (Cursor.visible, Cursor.lockState));
		// While paused, Use picks nothing up, so Held stays empty.
		Use("Scissors");
		Assert.Equal("", Held.text);
		Press("Escape");
		Assert.False(Exists("PauseMenu"));
		Assert.Equal((false, CursorLockMode.Locked), (Cursor.visible, Cursor.lockState));
		Engine.Reset();
		// A lone lockcursor object is enough to hide and lock the cursor after one frame.
		Obj("Cursor").With<lockcursor>();
		Run();
		Assert.Equal((false, CursorLockMode.Locked), (Cursor.visible, Cursor.lockState));
	}
}
