// The host's part of the game, as the engine plays it on a device: it picks the data folder and the
// random seed, makes the first scene, runs the frames, puts in the player's taps, sends pause,
// resume and quit, plays the scenes' buttons, and prints what the game logs. No game logic lives
// here.
//
//   dotnet run --project example -- [--data DIR] [--seed N] [COMMAND ...]
//
// Commands come from the arguments or, when there are none, one a line from standard input:
//   run SECONDS      runs frames of 1/30 s for that long
//   tap X Y [COUNT]  puts a tap at screen point (X, Y) into the next frame, then runs it; COUNT
//                    times over, a tap each 0.1 s
//   drag X1 Y1 X2 Y2 puts a touch in that begins at (X1, Y1), moves over five frames and ends at
//                    (X2, Y2), then runs 0.1 s
//   pause | resume   sends the application pause or resume; while paused, run runs no frames
//   animation-event [TYPE[#N]] FUNCTION [ARGUMENT]
//                    fires an animation event of the scenes' clips, which are not here, at the
//                    object of the Nth (from 1) live, active component of the game's type TYPE
//                    (without TYPE, at every live object that has FUNCTION)
//   press TYPE[#N] METHOD [ARGUMENT]
//                    plays a button of the scene: calls that public method of the Nth (from 1)
//                    live, active component of the game's type TYPE, then runs a frame
//   quit             sends the application quit and ends
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using Game;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
	const float frameTime = 1f / 30f;

	static int Main(string[] args)
	{
		string dataFolder = Path.Combine(Directory.GetCurrentDirectory(), "game-data");
		int seed = 1;
		List<string> commands = new List<string>();
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--data" && i + 1 < args.Length) { dataFolder = args[++i]; }
			else if (args[i] == "--seed" && i + 1 < args.Length) { seed = int.Parse(args[++i], CultureInfo.InvariantCulture); }
			else { commands.Add(args[i]); }
		}

		Host.DataFolder = Path.GetFullPath(dataFolder);
		UnityEngine.Random.InitState(seed);
		Console.WriteLine("data folder: " + Host.DataFolder + ", seed: " + seed);

		Start();
		Host.Frame(frameTime);

		IEnumerable<string> lines = commands.Count > 0 ? Split(commands) : ReadLines();
		foreach (string line in lines)
		{
			string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) { continue; }
			switch (words[0])
			{
				case "run":
					Host.Run(float.Parse(words[1], CultureInfo.InvariantCulture), frameTime);
					break;
				case "tap":
					int count = words.Length > 3 ? int.Parse(words[3], CultureInfo.InvariantCulture) : 1;
					for (int i = 0; i < count; i++)
					{
						Input.Tap(new Vector2(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture)));
						Host.Run(0.1f, frameTime);
					}
					break;
				case "drag":
					float[] p = Array.ConvertAll(words, w => w == "drag" ? 0f : float.Parse(w, CultureInfo.InvariantCulture));
					Drag(new Vector2(p[1], p[2]), new Vector2(p[3], p[4]));
					Host.Run(0.1f, frameTime);
					break;
				case "pause":
					Host.Pause(true);
					break;
				case "resume":
					Host.Pause(false);
					Host.Frame(frameTime);
					break;
				case "animation-event":
					bool named = words.Length > 2 && GameType(words[1].Split('#')[0]) != null;
					Component target = named ? Live(words[1]) : null;
					int word = named ? 2 : 1;
					if (named && target == null) { Console.WriteLine("animation-event: no live " + words[1]); }
					else { Host.SendAnimationEvent(target == null ? null : target.gameObject, words[word], words.Length > word + 1 ? words[word + 1] : null); }
					Host.Frame(frameTime);
					break;
				case "press":
					Press(words[1], words[2], words.Length > 3 ? string.Join(" ", words, 3, words.Length - 3) : null);
					Host.Frame(frameTime);
					break;
				case "quit":
					Host.Quit();
					return 0;
				default:
					Console.Error.WriteLine("unknown command: " + line);
					return 2;
			}
		}
		Host.Quit();
		return 0;
	}

	/// <summary>Registers the scenes' content and the sheet data that the game imports, and makes the
	/// first scene: GameLoader.</summary>
	public static void Start()
	{
		Scenes.Register();
		// The prefabs that the settings asset's file would reference: blank ones.
		GameSettings settings = GameSettings.Instance();
		settings.purchasePopupPrefab = SceneManager.Prefab(typeof(PurchasePopupUICanvas)).GetComponent<PurchasePopupUICanvas>();
		settings.resourceOfferPopupPrefab = SceneManager.Prefab(typeof(ResourceOfferPopupUICanvas)).GetComponent<ResourceOfferPopupUICanvas>();
		settings.arrowPointerPrefab = SceneManager.Prefab(typeof(ArrowUITutorialPointer)).GetComponent<ArrowUITutorialPointer>();
		Resources.Register(EventSettings.resourceAssetName, EventSettings.Create());
		SheetDataIndex index = SheetImport.ImportSheetDataIndex();
		Resources.Register(SheetDataIndex.resourceAssetName, index);
		Resources.Register(HeroSettings.resourceAssetName, SheetImport.ImportHeroSettings(index.heroStatsTable));
		new GameObject("GameLoader").AddComponent<GameLoader>();
	}

	/// <summary>Plays a button of a scene: calls the public method of the Nth live, active component
	/// of the game's type, with the argument read as the method's parameter.</summary>
	public static void Press(string target, string methodName, string argument)
	{
		Type type = GameType(target.Split('#')[0]);
		Component component = Live(target);
		MethodInfo method = type == null ? null : Array.Find(type.GetMethods(BindingFlags.Public | BindingFlags.Instance),
			m => m.Name == methodName && m.GetParameters().Length >= (argument == null ? 0 : 1) && Array.TrueForAll(m.GetParameters(), p => p.Position == 0 && argument != null || p.HasDefaultValue));
		if (component == null || method == null)
		{
			Console.WriteLine("press: no live " + target + (type == null ? "" : " with " + methodName) + " to press");
			return;
		}
		object[] values = Array.ConvertAll(method.GetParameters(), p => p.Position == 0 && argument != null
			? (p.ParameterType.IsEnum ? Enum.Parse(p.ParameterType, argument, true) : Convert.ChangeType(argument, p.ParameterType, CultureInfo.InvariantCulture))
			: p.DefaultValue);
		Console.WriteLine("press: " + target + " " + methodName + (argument == null ? "" : " " + argument));
		try { method.Invoke(component, values); }
		catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
	}

	/// <summary>Puts a touch in that begins at one point, moves over five frames and ends at the
	/// other, a frame each.</summary>
	public static void Drag(Vector2 from, Vector2 to)
	{
		for (int i = 0; i <= 6; i++)
		{
			Vector2 at = Vector2.Lerp(from, to, Mathf.Clamp01((i - 1) / 4f));
			Input.SetTouches(new Touch { fingerId = 0, position = at, phase = i == 0 ? TouchPhase.Began : i == 6 ? TouchPhase.Ended : TouchPhase.Moved });
			Host.Frame(frameTime);
		}
	}

	/// <summary>The game's component type of that name, or null.</summary>
	static Type GameType(string name)
	{
		return Array.Find(typeof(GameLoader).Assembly.GetTypes(), t => t.Name == name && typeof(Component).IsAssignableFrom(t));
	}

	/// <summary>The Nth (from 1) live, active component of the game's type, named TYPE[#N], or null.</summary>
	static Component Live(string target)
	{
		string[] parts = target.Split('#');
		int number = parts.Length > 1 ? int.Parse(parts[1], CultureInfo.InvariantCulture) : 1;
		Type type = GameType(parts[0]);
		List<Component> live = new List<Component>();
		foreach (Component c in UnityEngine.Object.FindObjectsOfType<Component>())
		{
			if (type != null && type.IsInstanceOfType(c) && (!(c is Behaviour b) || b.isActiveAndEnabled)) { live.Add(c); }
		}
		return live.Count < number ? null : live[number - 1];
	}

	static readonly string[] commandWords = { "run", "tap", "drag", "pause", "resume", "animation-event", "press", "quit" };

	/// <summary>Joins the words of the arguments into commands: each command word starts a new one.</summary>
	static IEnumerable<string> Split(List<string> words)
	{
		List<string> current = new List<string>();
		foreach (string word in words)
		{
			if (current.Count > 0 && Array.IndexOf(commandWords, word) >= 0) { yield return string.Join(" ", current); current.Clear(); }
			current.Add(word);
		}
		if (current.Count > 0) { yield return string.Join(" ", current); }
	}

	static IEnumerable<string> ReadLines()
	{
		string line;
		while ((line = Console.ReadLine()) != null) { yield return line; }
	}
}
