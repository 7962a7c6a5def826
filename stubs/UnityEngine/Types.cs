// Stands in for the Unity engine's value types and the small services that the scripts call.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);

		public static float Range(float min, float max) => min + (max - min) * (float)random.NextDouble();
	}

	public static class Time
	{
		public static float timeScale = 1f;

		/// <summary>
		/// Each frame lasts exactly 1/64 second times timeScale; in Unity it follows real frame
		/// time.
		/// </summary>
		public static float deltaTime => Engine.step * timeScale;
	}

	public enum KeyCode
	{
		/// <summary>
		/// Escape is the only key defined, where Unity defines every key.
		/// </summary>
		Escape = 27
	}

	/// <summary>
	/// The start program sets a tap or a key for one frame.
	/// </summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool tapped;
		public static KeyCode? keyDown;

		public static bool GetMouseButtonDown(int button) => button == 0 && tapped;

		public static bool GetKeyDown(KeyCode key) => keyDown == key;
	}

	/// <summary>
	/// Saved preferences, kept in memory for the whole run.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> saved = new Dictionary<string, object>();

		public static int GetInt(string key) => saved.TryGetValue(key, out var value) && value is int i ? i : 0;

		public static void SetInt(string key, int value) => saved[key] = value;

		public static string GetString(string key) => saved.TryGetValue(key, out var value) && value is string s ? s : "";

		public static void SetString(string key, string value) => saved[key] = value;

		public static void DeleteAll() => saved.Clear();
	}

	public static class Application
	{
		public static void LoadLevel(string name) => Engine.levelToLoad = name;

		public static void OpenURL(string url) => Engine.Print("url: " + url);

		public static void Quit()
		{
			Engine.Print("quit");
			Engine.quit = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Print(message.ToString());
	}

	public static class Resources
	{
		public static Object Load(string path) => Engine.resources.TryGetValue(path, out var o) ? o : null;
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// Prints the source's name instead of playing a clip.
		/// </summary>
		public void Play() => Engine.Print("sound: " + name);
	}

	public class Rigidbody2D : Component
	{
		/// <summary>
		/// Only prints; no body moves, as there is no physics step.
		/// </summary>
		public void AddForce(Vector2 force) => Engine.Print("force: " + name + " (" + force.x + ", " + force.y + ")");
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}
}
