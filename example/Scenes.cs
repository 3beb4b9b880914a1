// The host's part: what the engine's scene files would hold, built from code in build order, with the
// objects and names that the scripts look up. Things stand in a row along x, a step apart, facing -z.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.ImageEffects;

public static class Scenes
{
	public const int ItemLayer = 8, PlayerLayer = 9;

	public static void Register()
	{
		Engine.AddScene("Menu", Menu);
		Engine.AddScene("MonologueScene", Monologue);
		Engine.AddScene("Scene1", Outside);
		Engine.AddScene("Basement", Basement);
		Engine.AddScene("Title", Title);
		Engine.AddScene("WaterScene", Water);
	}

	public static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
	{
		var g = new GameObject(name);
		g.transform.parent = parent?.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	public static GameObject With<T>(this GameObject g, Action<T> set = null) where T : Component, new()
	{
		var component = g.AddComponent<T>();
		set?.Invoke(component);
		return g;
	}

	public static GameObject Hidden(string name, GameObject parent = null)
	{
		var g = Obj(name, parent: parent);
		g.SetActive(false);
		return g;
	}

	public static GameObject Sound(string name, GameObject parent = null)
	{
		return Obj(name, parent: parent).With<AudioSource>(s => s.clip = AudioClip.Create(name, 22050, 1, 44100, false));
	}

	public static GameObject Thing(string name, float x, int layer = 0)
	{
		var g = Obj(name, x).With<Collider>();
		g.layer = layer;
		return layer == ItemLayer ? g.With<Rigidbody>() : g;
	}

	public static GameObject Label(string name, string text, GameObject parent = null)
	{
		return Obj(name, parent: parent).With<Text>(t => t.text = text);
	}

	public static GameObject UseList(this GameObject g, string item, string text, int num = 1)
	{
		return g.With<GenericUseItemScript>(u =>
		{
			u.names = new[] { item };
			u.text = new[] { text };
			u.texttime = new[] { 3f };
			u.nums = new[] { num };
		});
	}

	public static GameObject Player()
	{
		var body = Obj("FPSController", 0, 0, -1.5f).With<FirstPersonController>().With<Collider>();
		body.layer = PlayerLayer;
		var camera = Obj("FirstPersonCharacter", parent: body);
		var text = Label("Text", "", camera).With<TextFade>(f => f.changespeed = f.maxalpha = 1);
		var menu = Hidden("PauseMenu", camera).With<MenuScript>();
		Label("VolText", "", menu).With<SetTextToValue>();
		Label("SensitivityText", "", menu).With<SetTextToValue>();
		camera.With<Twirl>().With<VignetteAndChromaticAberration>().With<Thoughts>();
		camera.With<DecreaseDrugs>(d =>
		{
			d.decreasetwirl = 6;
			d.decreaseca = 50;
		});
		camera.With<InteractScript>(i =>
		{
			i.textdist = i.physdist = i.useitemdist = i.basiccursordist = 3;
			i.ignoreplayermask = ~(1 << PlayerLayer);
			i.basiccursor = Obj("BasicCursor", parent: camera);
			i.textobject = text;
			i.itemtextobject = Label("ItemText", "", camera);
			i.textcursorobject = Obj("HeldItemCursor", parent: camera);
			i.flashlightspot = Hidden("FlashlightSpot", camera).With<Light>();
			i.sparkparts = Obj("Sparks", parent: camera).With<ParticleSystem>();
			i.lighterlight = Obj("LighterLight", parent: camera).With<Light>(l => l.intensity = 0).With<FadeLight>(f => f.fadetime = 3);
			i.maze = Hidden("Maze");
			i.invisblocker = Obj("InvisibleBlocker");
			i.men = menu;
		});
		Sound("AudioHandler").With<AudioDeviceScript>(a =>
		{
			a.clips = new[] { "Shed", "Chain", "Yard", "Basement", "Yelling" }.Select(n => AudioClip.Create(n, 88200, 1, 44100, false)).ToArray();
			a.alarm = Hidden("Alarm");
			a.blinker = Hidden("Blinker");
		});
		Sound("GetSound");
		Sound("ThrowSound");
		Sound("FlashlightClickSound");
		return camera;
	}

	public static bool Go(string name)
	{
		var target = GameObject.Find(name);
		var player = GameObject.Find("FPSController");
		if (target == null || player == null)
			return false;
		player.transform.position = target.transform.position + new Vector3(0, 0, -1.5f);
		GameObject.Find("FirstPersonCharacter").transform.rotation.eulerAngles = new Vector3(0, 0, 0);
		return true;
	}

	static void Menu()
	{
		Obj("PERSIST").With<PersistScript>(p =>
		{
			p.nakedtime = "You wake up in the basement, cold and without your clothes.";
			p.confusedtext = "Your flashlight. You don't remember dropping it.";
		});
		Obj("MainMenu").With<MenuInteractScript>();
	}

	static void Monologue()
	{
		var lines = new[] { "The phone rang at three in the morning.", "Nobody was on the line.", "Then the barking started." };
		var text = Label("Text", lines[0]).With<MonologueTextFade>(f => f.changespeed = f.maxalpha = 1);
		text.With<MonologueTextAdvance>(m =>
		{
			m.monologue = lines;
			m.textobject = text;
		});
		Label("PageNum", "(1/3)");
		Sound("MonologueMusic").With<SetDontDestroy>();
	}

	static void Outside()
	{
		Player();
		Thing("selectorthing", 0).With<Animator>().With<BasicUseScript>().With<ACTTurnSelector>();
		Thing("selectorthing 1", 3).With<Animator>().With<BasicUseScript>().With<ACTTurnSelector>();
		Sound("ValveSqueak");
		Thing("Scissors", 6, ItemLayer);
		Obj("DummyKey", 9);
		var key = Thing("Key", 9, ItemLayer).With<Setdisabledonstart>();
		key.transform.position = new Vector3(9, 0, 0.6f);
		Thing("String", 9).UseList("Scissors", "You snip the string and the key drops.").With<USECutString>(c => c.k = key);
		Sound("ScissorsSound");
		Thing("CabinetLock", 12).UseList("Key", "The key turns in the cabinet lock.").With<USEUnlockCabinet>();
		Thing("ShedLock", 15).UseList("Key", "The shed lock clicks open.").With<USEUnlockShed>();
		Sound("UnlockSound");
		Thing("shedrope", 18).UseList("Scissors", "You cut through the rope.").With<USECutRope>();
		Sound("CutRopeSound");
		Thing("shedchain", 21);
	}

	static void Basement()
	{
		Player();
		Thing("Door", 0).With<Animator>().With<BasicUseScript>().With<ACTOpenFirstBasementDoor>(d => d.doortext = "Boards are nailed across the door.");
		Sound("DoorSound");
		Thing("Flashlight", 3, ItemLayer).With<DisplayStats>(d =>
		{
			d.mytext = "A flashlight. It still works.";
			d.texttime = 4;
		});
		Thing("Hammer", 6, ItemLayer);
		Thing("DoorBoard", 9).UseList("Hammer", "You pry the board off the door.").With<USEDestroyBoard>();
		Sound("PullNailSound");
		Sound("SawSound");
		var light1 = Hidden("CeilLight1").With<Light>();
		var light3 = Hidden("CeilLight3").With<Light>();
		Thing("LightSwitch1", 12).With<BasicUseScript>().With<ACTPressLightButton>(b => b.lights = light1);
		Thing("LightSwitch2", 15).With<BasicUseScript>().With<ACTPressLightButton>(b => b.lights = light3);
		Sound("GlassSound");
		Thing("SmallLock", 18).UseList("Hammer", "You knock the small lock off.").With<USELockOnSmallCabinet>(u => u.sound = Sound("LockSound"));
		Thing("CabinetBack", 21).UseList("Hammer", "You pry the back off the cabinet.").With<USESmallCabinetBack>();
		Sound("UnscrewSound");
		Obj("FuseOnLight").With<Light>().With<Setdisabledonstart>();
		Obj("FlickerLightObject").With<Light>().With<Setdisabledonstart>();
	}

	static void Title()
	{
		var black = Hidden("BlackImage");
		Obj("TitleTimer").With<TitleTimer>(t =>
		{
			t.time = 4;
			t.blackimage = black;
		});
		Sound("BarkSound");
		Sound("ArgueSound");
		Sound("RingingSound");
		Obj("TitleCamera").With<Twirl>(t => t.angle = 12).With<DecreaseTitleTwirl>(d => d.decreasetwirl = 6).With<MoveCameraForwardSlowly>(m =>
		{
			m.speed = 1;
			m.rotatespeed = 5;
		});
	}

	static void Water()
	{
		var black = Hidden("BlackImage");
		Obj("WaterTimer").With<WaterTimer>(t =>
		{
			t.time = 5;
			t.blackimage = black;
		});
		var ocean = Sound("OceanAmbientSound");
		ocean.GetComponent<AudioSource>().volume = 0;
		ocean.With<FadeInSound>(f =>
		{
			f.maxvol = 1;
			f.fadespeed = 0.5f;
			f.silencetime = 1;
		});
		Sound("WaterMusic").With<DestroyMusicOnSecondWaterScene>();
	}
}
