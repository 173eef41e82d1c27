// STAND-IN: the Unity engine's plain data, maths, input and settings, as the scripts use them.
using System;
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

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
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		internal N.Vector3 Num { get { return new N.Vector3(x, y, z); } }
		static Vector3 From(N.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }
		public float magnitude { get { return Num.Length(); } }
		public float sqrMagnitude { get { return Num.LengthSquared(); } }
		public static float Distance(Vector3 a, Vector3 b) { return N.Vector3.Distance(a.Num, b.Num); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return From(a.Num - b.Num); }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return From(a.Num + b.Num); }
		public static Vector3 operator *(Vector3 a, float d) { return From(a.Num * d); }
		public override string ToString() { return "(" + x.ToString("0.0") + ", " + y.ToString("0.0") + ", " + z.ToString("0.0") + ")"; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		Quaternion(N.Quaternion q) { x = q.X; y = q.Y; z = q.Z; w = q.W; }
		N.Quaternion Num { get { return new N.Quaternion(x, y, z, w); } }
		public static Quaternion identity { get { return new Quaternion(N.Quaternion.Identity); } }
		public static Quaternion Euler(float x, float y, float z)
		{
			const float rad = MathF.PI / 180;
			return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * rad, x * rad, z * rad));
		}
		/// <summary>Turns the forward axis (0, 0, 1) towards the direction.</summary>
		public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
		{
			float yaw = MathF.Atan2(forward.x, forward.z);
			// The upwards argument is ignored here and roll is always 0, whereas Unity uses
			// upwards to set the roll.
			float pitch = -MathF.Asin(Math.Clamp(forward.y / Math.Max(forward.magnitude, 1e-6f), -1, 1));
			return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(yaw, pitch, 0));
		}
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) { return new Quaternion(N.Quaternion.Slerp(a.Num, b.Num, Math.Clamp(t, 0, 1))); }
		public static Quaternion operator *(Quaternion a, Quaternion b) { return new Quaternion(a.Num * b.Num); }
		/// <summary>
		/// Taking the absolute dot product treats q and -q as equal, whereas Unity compares the
		/// plain dot product.
		/// </summary>
		public static bool operator ==(Quaternion a, Quaternion b) { return MathF.Abs(N.Quaternion.Dot(a.Num, b.Num)) > 0.999999f; }
		public static bool operator !=(Quaternion a, Quaternion b) { return !(a == b); }
		public override string ToString() { return "(" + x.ToString("0.00") + ", " + y.ToString("0.00") + ", " + z.ToString("0.00") + ", " + w.ToString("0.00") + ")"; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color white { get { return new Color(1, 1, 1); } }
		public static bool operator ==(Color x, Color y) { return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a; }
		public static bool operator !=(Color x, Color y) { return !(x == y); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public class Material { public Color color = Color.white; }
	public class Renderer : Component { public Material material = new Material(); }
	public class AudioSource : Component { public void Play() { } }

	public enum PlayMode { StopSameLayer, StopAll }
	public class Animation : Component
	{
		public string clip;
		public void Play(string animation, PlayMode mode = PlayMode.StopSameLayer) { clip = animation; }
		public void CrossFade(string animation, float fadeLength) { clip = animation; }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { public Texture2D(int width, int height) { } }
	public class GUITexture : Component { public Texture texture; }
	public class GUIText : Component { public string text = ""; public int fontSize; }
	public class TextMesh : Component { public string text = ""; }

	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
	public class GUIStyleState { public Color textColor; }
	public class GUIStyle { public GUIStyleState normal = new GUIStyleState(); public int fontSize; public FontStyle fontStyle; }

	/// <summary>Draws nothing; keeps the texts drawn in the last frame.</summary>
	public static class GUI
	{
		public static readonly List<string> drawn = new List<string>();
		public static void Label(Rect position, string text, GUIStyle style = null) { drawn.Add(text); }
		public static void Box(Rect position, string text) { drawn.Add(text); }
		internal static void Clear() { drawn.Clear(); GUILayout.pressed.Clear(); }
	}

	/// <summary>The event that OnGUI runs for: the host calls OnGUI once a frame, as its repaint.</summary>
	public enum EventType { Repaint }
	public class Event
	{
		public static readonly Event current = new Event();
		public EventType type = EventType.Repaint;
	}

	public class GUILayoutOption { }
	public static class GUILayout
	{
		/// <summary>Labels the host pressed; each answers true once.</summary>
		public static readonly HashSet<string> pressed = new HashSet<string>();
		public static void BeginHorizontal() { }
		public static void EndHorizontal() { }
		public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
		public static bool Button(string text, params GUILayoutOption[] options) { GUI.drawn.Add(text); return pressed.Remove(text); }
	}

	public static class Screen { public static int width = 800, height = 480; }
	/// <summary>
	/// Fixed at 0.02 every frame, whereas Unity measures each frame's real duration.
	/// </summary>
	public static class Time { public static float deltaTime = 0.02f; }
	public static class QualitySettings { public static int masterTextureLimit; }

	public static class Random
	{
		/// <summary>
		/// Seeded with 1, so every run draws the same sequence, whereas Unity seeds differently on
		/// each launch.
		/// </summary>
		internal static System.Random generator = new System.Random(1);
		public static int Range(int min, int max) { return generator.Next(min, max); }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Holds only ints, in memory for this process, whereas Unity also stores floats and
		/// strings and saves them to disk.
		/// </summary>
		public static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue = 0) { return prefs.TryGetValue(key, out int v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName = "";
		public static bool quit;
		public static string openedURL;
		public static void LoadLevel(int index) { Engine.levelToLoad = index; }
		public static void OpenURL(string url) { openedURL = url; }
		public static void Quit()
		{
			quit = true;
			foreach (GameObject g in Engine.Live())
				foreach (Component c in g.components.ToList()) Engine.Call(c, "OnApplicationQuit", null);
		}
		internal static void Clear() { loadedLevel = 0; loadedLevelName = ""; quit = false; openedURL = null; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch { public TouchPhase phase; public Vector2 position; }

	public enum KeyCode
	{
		JoystickButton0, JoystickButton1, JoystickButton2, JoystickButton3, JoystickButton4, JoystickButton5,
		JoystickButton6, JoystickButton7, JoystickButton8, JoystickButton9, JoystickButton10, JoystickButton11
	}

	/// <summary>Input as the host sets it.</summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static string[] joystickNames = new string[0];
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static HashSet<KeyCode> lastKeys = new HashSet<KeyCode>();
		public static int touchCount { get { return touches.Length; } }
		public static string[] GetJoystickNames() { return joystickNames; }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key) && !lastKeys.Contains(key); }
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }
		internal static void EndFrame() { lastKeys = new HashSet<KeyCode>(keys); }
		internal static void Clear() { touches = new Touch[0]; joystickNames = new string[0]; keys.Clear(); axes.Clear(); lastKeys.Clear(); }
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Collision { public GameObject gameObject; }
	public class ControllerColliderHit { public GameObject gameObject; }
}

namespace UnityScript.Lang
{
	/// <summary>UnityScript's growing array.</summary>
	public class Array
	{
		readonly List<object> items = new List<object>();
		public object this[int index]
		{
			get { return items[index]; }
			set { while (items.Count <= index) items.Add(null); items[index] = value; }
		}
		public void Sort() { items.Sort(System.Collections.Comparer.Default.Compare); }
		public void sort() { Sort(); }
	}

	public static class UnityBuiltins
	{
		public static int parseInt(string value) { return int.Parse(value); }
		public static int parseInt(float value) { return (int)value; }
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Numbers compare by value whatever their boxed types.</summary>
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs is IConvertible && rhs is IConvertible && !(lhs is string) && !(rhs is string))
				return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			return Equals(lhs, rhs);
		}
		public static int UnboxInt32(object value) { return Convert.ToInt32(value); }
	}
}
