// The host's start: loads the menu (and the scene named by the first argument, if any), then runs the
// typed commands one a line and prints what changed after each. See README.md.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program
{
	static string scene;

	public static void Main(string[] args)
	{
		Scenes.Register();
		Report("", "", () =>
		{
			Engine.Load("Menu");
			if (args.Length > 0)
				Engine.Load(args[0]);
		});
		for (string line; !Engine.quitRequested && (line = Console.ReadLine()) != null;)
		{
			var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length > 0)
				Report(Shown("Text"), Shown("ItemText"), () => Command(words[0], words.Length > 1 ? words[1] : ""));
		}
	}

	static void Command(string word, string argument)
	{
		switch (word)
		{
			case "go":
				if (!Scenes.Go(argument))
					Console.WriteLine("no object or player for: " + argument);
				break;
			case "click":
				Frames(1);
				var (script, method) = Object.FindObjectsOfType<MonoBehaviour>().Select(b => (b, b.GetType().GetMethod(argument, Type.EmptyTypes))).FirstOrDefault(p => p.Item2 != null);
				if (method == null)
					Console.WriteLine("no script here has the method: " + argument);
				else
				{
					try
					{
						method.Invoke(script, null);
					}
					catch (TargetInvocationException e)
					{
						Console.Error.WriteLine(e.InnerException);
					}
					Frames(1);
				}
				break;
			case "wait":
				if (float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
					Frames((int)MathF.Round(seconds * 30));
				else
					Console.WriteLine("not a number of seconds: " + argument);
				break;
			default:
				Frames(1, word);
				break;
		}
	}

	static void Frames(int count, params string[] buttons)
	{
		for (int i = 0; i < count && !Engine.quitRequested; i++)
		{
			Engine.Frame(1f / 30, i == 0 ? buttons : new string[0]);
			foreach (var source in Object.FindObjectsOfType<AudioSource>().Where(s => s.isPlaying && s.time <= Time.deltaTime))
				Console.WriteLine("sound: " + source.gameObject.name);
			ReportScene();
		}
	}

	static void ReportScene()
	{
		if (Application.loadedLevelName != scene)
			Console.WriteLine("scene: " + (scene = Application.loadedLevelName));
	}

	static void Report(string text, string item, Action command)
	{
		command();
		ReportScene();
		if (Shown("Text") != text)
			Console.WriteLine("text: " + Shown("Text"));
		if (Shown("ItemText") != item)
			Console.WriteLine("item: " + Shown("ItemText"));
		if (Engine.quitRequested)
			Console.WriteLine("quit");
	}

	static string Shown(string name)
	{
		return GameObject.Find(name)?.GetComponent<Text>()?.text ?? "";
	}
}
