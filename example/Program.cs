/*
 * Reads commands from standard input, one a line, and drives the engine with them. Main starts the
 * menu scene through Start, then passes each line to Do until input ends or Do reports that the
 * game quit. Do turns each command into frames, messages sent to named objects, slider values or
 * physics contacts, and looks objects up through Live. The quit flag is set from the engine's
 * quitting event and is checked after each command.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: opens mainMenu, then reads one command a line and passes on what a
/// player does (clicks, slider moves) and what physics reports (contacts), until the game quits.
/// </summary>
public static class Host
{
	static bool quit;

	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null && Do(line))
		{
		}
	}

	public static void Start()
	{
		quit = false;
		// Removing the handler first keeps a single handler when Start runs again, as the tests do
		// more than once.
		Application.quitting -= Quit;
		Application.quitting += Quit;
		Engine.SceneBuilder = Scenes.Build;
		Engine.Load("mainMenu");
	}

	static void Quit() => quit = true;

	/// <summary>Runs one command; false once the game has quit.</summary>
	public static bool Do(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float number = 0;
		// Only a two-word command whose second word is an invariant-culture number sets numeric,
		// so "wait 1,5" or a bare "wait" falls to the unknown-command default.
		bool numeric = words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out number);
		switch (words.FirstOrDefault())
		{
			case null:
			case var comment when comment.StartsWith("#"):
				break;
			case "wait" when numeric:
				// Each tenth of a second is one 0.1 s frame, rounded to even: wait 0.25 gives 2
				// frames and wait 0.04 gives none.
				for (int frame = (int)Math.Round(number * 10); frame > 0; frame--)
					Engine.Frame(0.1f);
				break;
			case "seed" when numeric:
				UnityEngine.Random.InitState((int)number);
				break;
			case "slider" when numeric:
				Live("Slider")?.GetComponent<Slider>().value = number;
				break;
			case "click" when words.Length is 3 or 4:
				Live(words[1])?.SendMessage(words[2], words.Length == 4 ? words[3] : null);
				break;
			case "hit" when words.Length == 3:
				var a = Live(words[1]);
				var b = Live(words[2]);
				if (a != null && b != null)
					Engine.Contact(a, b);
				break;
			case "show" when words.Length == 1:
				Show();
				break;
			case "show" when words.Length == 2:
				if (Live(words[1]) is GameObject obj)
					Console.WriteLine($"{obj.name} position {obj.transform.position} rotation {Format(obj.transform.rotation.eulerAngles.z)}"
						+ (obj.GetComponent<Rigidbody>() is Rigidbody body ? $" velocity {body.velocity}" : ""));
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
		}
		// Checked after every command, even an unknown one, since any message sent above may have
		// raised quitting.
		if (quit)
			Console.WriteLine("quit");
		return !quit;
	}

	static void Show()
	{
		Console.WriteLine(Application.loadedLevelName);
		foreach (var obj in Engine.Objects)
		{
			if (obj.GetComponent<Text>() is Text text)
				Console.WriteLine($"  {obj.name}: {text.text}");
			if (obj.GetComponent<Image>() is Image image)
				Console.WriteLine($"  {obj.name} fill {Format(image.fillAmount)}");
		}
		Console.WriteLine("  " + string.Join(", ", Engine.Objects.GroupBy(o => o.name).Select(g => $"{g.Key} {g.Count()}")));
	}

	static GameObject Live(string name)
	{
		var obj = GameObject.Find(name);
		if (obj == null)
			Console.WriteLine("no live object named " + name);
		return obj;
	}

	static string Format(float value) => value.ToString("0.###", CultureInfo.InvariantCulture);
}
