using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene and one set of saved preferences for the whole run.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a fresh scene, with no saved preferences, and reads what the game prints.
/// </summary>
public abstract class GameTest
{
	readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		System.Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		Engine.quit = false;
		Scenes.Register();
	}

	protected string Output => output.ToString();

	protected static void Do(params string[] commands)
	{
		foreach (var command in commands)
			Program.Command(command);
	}

	protected static string Text(string name) => GameObject.Find(name).GetComponent<TextMesh>().text;

	protected static bool Active(string name) => GameObject.Find(name) != null;
}
