// The start program: does the engine's part. It registers the scenes, loads the main menu and runs
// a person's commands from standard input, one a line, until the input ends or the game quits.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Engine.Load("acc_mainMenuScene");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Command(line);
	}

	public static void Command(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string verb = words.FirstOrDefault();
		float x = 0f, y = 0f;
		if (verb == "tap" && words.Length == 2)
			Tap(words[1]);
		else if (verb == "key" && words.Length == 2 && Enum.TryParse(words[1], out KeyCode key))
		{
			Input.keyDown = key;
			Engine.Frame();
			Input.keyDown = null;
		}
		else if (verb == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x))
			Engine.Run(x);
		else if (verb == "move" && words.Length == 4 && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
			&& float.TryParse(words[3], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
			Move(words[1], x, y);
		else if (verb == "pref" && words.Length == 3)
			Pref(words[1], words[2]);
		else if (verb == "show" && words.Length == 1)
			Show();
		else if (verb != null)
			Console.WriteLine("unknown command: " + line);
	}

	static GameObject Find(string name)
	{
		var go = GameObject.Find(name);
		if (go == null)
			Console.WriteLine("no active object named " + name);
		return go;
	}

	/// <summary>
	/// A tap, for one frame, on the screen point where the object shows, through the camera that
	/// shows it.
	/// </summary>
	static void Tap(string name)
	{
		var go = Find(name);
		if (go == null)
			return;
		foreach (var camera in Engine.Active<Camera>())
		{
			var point = camera.WorldToScreenPoint(go.transform.position);
			var r = camera.rect;
			if (point.x >= r.x * Screen.width && point.x <= (r.x + r.width) * Screen.width && point.y >= r.y * Screen.height && point.y <= (r.y + r.height) * Screen.height)
			{
				Input.mousePosition = point;
				Input.tapped = true;
				Engine.Frame();
				Input.tapped = false;
				return;
			}
		}
		Console.WriteLine("no camera shows " + name);
	}

	static void Move(string name, float x, float y)
	{
		var go = Find(name);
		if (go != null)
			go.transform.position = new Vector3(x, y, go.transform.position.z);
	}

	/// <summary>
	/// Only the store settings that no script of the game writes; a whole number is saved as an int.
	/// </summary>
	static void Pref(string key, string value)
	{
		if (key != "appstore" && key != "numberOfTimesNeededToPlayForRateGameToAppear" && !key.StartsWith("rateGameLink_") && !key.StartsWith("moreGamesPage_"))
			Console.WriteLine("not a store setting: " + key);
		else if (int.TryParse(value, out int number))
			PlayerPrefs.SetInt(key, number);
		else
			PlayerPrefs.SetString(key, value);
	}

	static void Show()
	{
		Console.WriteLine("scene: " + Engine.sceneName);
		foreach (var text in Engine.Active<TextMesh>())
			Console.WriteLine("text: " + string.Join(" ", text.text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)));
		Console.WriteLine("active: " + string.Join(", ", Engine.Active<Transform>().Select(t => t.name).Where(n => n.Contains("PopUp") || n.Contains("Button"))));
	}
}
