// Stand-in for the Unity engine (UnityEngine): time, input, settings, maths, drawing and resources.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>
		/// The last frame's length times timeScale; time adds it up.
		/// </summary>
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}

	public enum KeyCode { LeftArrow, RightArrow, Escape, V }

	public static class Input
	{
		/// <summary>
		/// True during the one frame the key is pressed.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) => EngineLoop.keys.Contains(key);
	}

	public enum SystemLanguage { Arabic, English, French, German, Indonesian, Italian, Japanese, Korean, Portuguese, Russian, Spanish, Thai, Turkish, Vietnamese, Unknown }

	public static class Application
	{
		/// <summary>
		/// The current UI culture's language, so LANG=tr_TR.UTF-8 gives Turkish; Unknown when unlisted.
		/// </summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				CultureInfo culture = CultureInfo.CurrentUICulture;
				while (!culture.IsNeutralCulture && !culture.Equals(CultureInfo.InvariantCulture))
					culture = culture.Parent;
				return Enum.TryParse(culture.EnglishName, out SystemLanguage language) ? language : SystemLanguage.Unknown;
			}
		}

		/// <summary>
		/// Ends the host.
		/// </summary>
		public static void Quit() => EngineLoop.quitRequested = true;
	}

	/// <summary>
	/// Saved settings, kept in memory. A missing key reads as 0, 0f or "".
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static float GetFloat(string key) => values.TryGetValue(key, out object v) && v is float f ? f : 0f;
		public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetFloat(string key, float value) => values[key] = value;
		public static void SetString(string key, string value) => values[key] = value;
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static void DeleteAll() => values.Clear();
	}

	public static class Mathf
	{
		public static int Clamp(int value, int min, int max) => Math.Clamp(value, min, max);
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
		public static float PingPong(float t, float length) => length - Math.Abs(t % (2 * length) - length);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 down => new Vector3(0, -1, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color(1, 1, 1, 1);
		public static Color yellow => new Color(1, 0.92f, 0.016f, 1);
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Screen
	{
		public static int width => 1280;
		public static int height => 720;
	}

	public static class Debug
	{
		/// <summary>
		/// Stand-in only: the lines drawn this frame.
		/// </summary>
		public static readonly List<(Vector3 start, Vector3 end, Color color)> lines = new List<(Vector3, Vector3, Color)>();

		public static void Log(object message) => Console.WriteLine(message);
		public static void DrawLine(Vector3 start, Vector3 end, Color color) => lines.Add((start, end, color));
	}

	public static class Gizmos
	{
		public static Color color;
		/// <summary>
		/// Stand-in only: the spheres drawn this frame.
		/// </summary>
		public static readonly List<(Vector3 center, float radius, Color color)> spheres = new List<(Vector3, float, Color)>();

		public static void DrawSphere(Vector3 center, float radius) => spheres.Add((center, radius, color));
	}

	public class GUIStyle { }

	public static class GUI
	{
		/// <summary>
		/// True in the frame a tap lands inside the rectangle (screen points, y down from the top).
		/// </summary>
		public static bool Button(Rect position, Texture image, GUIStyle style) =>
			EngineLoop.tap is (float x, float y) && x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height;
	}

	public static class Resources
	{
		/// <summary>
		/// The asset shipped under a Resources folder by that path, without extension; null when none.
		/// </summary>
		public static Object Load(string path)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			bool found = Directory.Exists(folder) && Directory.GetFiles(folder, path + ".*").Any();
			return found ? new Texture { name = path } : null;
		}
	}

	public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	public class HideInInspector : Attribute { }
	public class ExecuteInEditMode : Attribute { }
	public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
}
