// Stand-in for the Unity engine's value types and static services (Vector2/3, Quaternion, Time, Input,
// Application, PlayerPrefs, Random, Debug, Mathf, WaitForSeconds, WWW). Not the engine: Time and Input
// are set by Host's frames, PlayerPrefs live in memory, and Quit and OpenURL only record what was asked.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

		public float magnitude { get { return Mathf.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }
	}

	public static class Mathf
	{
		public static float Sign(float f) { return f >= 0 ? 1 : -1; }

		public static float Sqrt(float f) { return (float)System.Math.Sqrt(f); }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static void InitState(int seed) { generator = new System.Random(seed); }

		/// <summary>From min up to, but not including, max.</summary>
		public static int Range(int min, int max) { return max > min ? generator.Next(min, max) : min; }
	}

	public static class Debug
	{
		public static void Log(object message) { System.Console.Error.WriteLine(message); }
	}

	public static class Time
	{
		public static float time { get; internal set; }
	}

	public class YieldInstruction {}

	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine : YieldInstruction {}

	/// <summary>A web request; no network is reached here, it only keeps its address.</summary>
	public class WWW
	{
		public readonly string url;

		public WWW(string url) { this.url = url; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		internal static string keyDown;
		static Touch[] frameTouches = new Touch[0];

		public static bool GetKeyDown(string name) { return keyDown == name; }

		public static int touchCount { get { return frameTouches.Length; } }

		public static Touch[] touches { get { return frameTouches.ToArray(); } internal set { frameTouches = value ?? new Touch[0]; } }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = string.Empty;
		/// <summary>Recorded in place of quitting or opening a browser.</summary>
		public static bool quitAsked { get; internal set; }
		public static string openedURL { get; internal set; }

		/// <summary>Ends the scene's objects and builds the named scene with the builder the host registered.</summary>
		public static void LoadLevel(string name) { Host.Load(name); }

		public static void Quit() { quitAsked = true; }

		public static void OpenURL(string url) { openedURL = url; }
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static bool HasKey(string key) { return ints.ContainsKey(key); }

		public static int GetInt(string key) { return ints.TryGetValue(key, out int value) ? value : 0; }

		public static void SetInt(string key, int value) { ints[key] = value; }
	}
}
