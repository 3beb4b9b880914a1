/*
 * Shared test rig: a static class that every test imports to reset the engine, load scenes, step
 * frames with input, aim and interact, and look up well-known scene objects by name. Begin or
 * Hands must be called first in each test, because the lookups all go through GameObject.Find on
 * whatever scene is loaded now. Test parallelization is turned off because every test drives the
 * same static Engine.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Rig
{
	public static void Begin(string scene = null)
	{
		// Clears the previous test's engine state before registering the scenes again; the Menu
		// scene always loads before the requested one.
		Engine.Reset();
		Register();
		Engine.Load("Menu");
		if (scene != null)
			Engine.Load(scene);
	}

	public static InteractScript Hands()
	{
		Begin();
		return Player().GetComponent<InteractScript>();
	}

	public static void Run(int frames = 1, params string[] buttons)
	{
		for (int i = 0; i < frames; i++)
			Engine.Frame(0.1f, i == 0 ? buttons : new string[0]);
	}

	public static void Press(string button) => Run(1, button);

	public static void Use(string target)
	{
		Go(target);
		Press("Interact");
	}

	public static void Apply(string item, string target)
	{
		// Creates the item on ItemLayer so that the first Use picks it up, and the second Use
		// applies it to the target.
		Thing(item, 40, ItemLayer);
		Use(item);
		Use(target);
	}

	public static void Enter(string trigger)
	{
		// Moving the FPSController onto the trigger and running one frame lets the trigger react.
		GameObject.Find("FPSController").transform.position = GameObject.Find(trigger).transform.position;
		Run();
	}

	public static GameObject Trigger(string name) => Obj(name, 0, 0, 5).With<Collider>(c => c.isTrigger = true);

	public static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	public static T Fill<T>(this GameObject g, bool active = true) where T : Component, new()
	{
		var script = g.AddComponent<T>();
		// Every public GameObject field of T gets a new object named after the field, active or
		// hidden as the argument says, so a script with many references can run without a built
		// scene.
		foreach (var field in typeof(T).GetFields().Where(f => f.FieldType == typeof(GameObject)))
			field.SetValue(script, active ? Obj(field.Name) : Hidden(field.Name));
		return script;
	}

	/// <summary>
	/// These properties look their objects up again on every access, so they follow scene reloads.
	/// </summary>
	public static PersistScript Persist => Get<PersistScript>("PERSIST");

	public static bool Playing(string name) => Get<AudioSource>(name).isPlaying;

	public static bool Exists(string name) => GameObject.Find(name) != null;

	public static Text Shown => Get<Text>("Text");

	public static Text Held => Get<Text>("ItemText");

	public static TextFade Fade => Get<TextFade>("Text");

	/// <summary>
	/// Passes when the two vectors lie within 0.01 of each other.
	/// </summary>
	public static void Near(Vector3 expected, Vector3 actual) => Assert.True(Vector3.Distance(expected, actual) < 0.01f);
}
