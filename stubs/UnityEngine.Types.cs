// Stand-in for the Unity engine (UnityEngine): values, input, time, screen, saved preferences and
// the components that the game's scripts use. There is no renderer or sound device here: drawing
// is only recorded and a sound that plays is printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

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

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * Mathf.Clamp01(t);
		}

		public override string ToString()
		{
			return "(" + x.ToString("0.##") + ", " + y.ToString("0.##") + ", " + z.ToString("0.##") + ")";
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
	}

	public static class Mathf
	{
		public static float Clamp01(float t)
		{
			return Math.Max(0, Math.Min(1, t));
		}

		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Clamp01(t);
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		/// <summary>An integer from min up to, not including, max.</summary>
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		/// <summary>
		/// In Unity deltaTime is the measured length of the last frame; this stub always gives
		/// Host.Step, 0.02.
		/// </summary>
		public static float deltaTime { get { return Host.Step; } }
	}

	public static class Screen
	{
		/// <summary>
		/// Unity reports the window's real size through read-only properties; here they are fields
		/// that start at 1438x900 and are set from the command line.
		/// </summary>
		public static int width = 1438;
		public static int height = 900;
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		/// <summary>
		/// Always LinuxPlayer, while Unity reports the platform that runs the game.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

		public static void LoadLevel(int index)
		{
			// Only prints the index; Unity would load that scene.
			Console.WriteLine("load level " + index);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	public static class Input
	{
		internal static bool held;
		internal static float mouseX;
		internal static Touch[] list = new Touch[0];

		public static int touchCount { get { return list.Length; } }
		public static Touch[] touches { get { return list; } }

		public static Touch GetTouch(int index)
		{
			return list[index];
		}

		public static bool GetMouseButton(int button)
		{
			// Only button 0 can be held here; Unity reports every mouse button.
			return button == 0 && held;
		}

		public static float GetAxis(string axisName)
		{
			return axisName == "Mouse X" ? mouseX : 0;
		}
	}

	/// <summary>Kept in a file of key=value lines, read at first use and written by Save().</summary>
	public static class PlayerPrefs
	{
		public static string FilePath = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs
		{
			get
			{
				if (prefs == null)
				{
					prefs = new Dictionary<string, string>();
					if (File.Exists(FilePath))
					{
						foreach (string line in File.ReadAllLines(FilePath).Where(l => l.Contains('=')))
						{
							prefs[line.Substring(0, line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1).Trim();
						}
					}
				}
				return prefs;
			}
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			string text;
			int value;
			return Prefs.TryGetValue(key, out text) && int.TryParse(text, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Prefs[key] = value.ToString();
		}

		public static string GetString(string key, string defaultValue = "")
		{
			string text;
			return Prefs.TryGetValue(key, out text) ? text : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Prefs[key] = value;
		}

		public static bool HasKey(string key)
		{
			return Prefs.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			prefs = new Dictionary<string, string>();
		}

		public static void Save()
		{
			File.WriteAllLines(FilePath, Prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	public class Texture : Object
	{
	}

	/// <summary>A blank placeholder: a name and no pixels.</summary>
	public class Texture2D : Texture
	{
	}

	public class Material
	{
		public Texture mainTexture;
	}

	public class Renderer : Behaviour
	{
		public Material material = new Material();
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			// Only prints the clip's name; Unity plays the sound.
			Console.WriteLine("sound: " + clip.name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AnimationState
	{
		public float speed = 1;
		public float time;
		public float length;
		internal bool playing;
	}

	/// <summary>Clips by name on one layer: playing one stops the others.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name] { get { return states[name]; } }

		public void AddClip(string name, float length)
		{
			states[name] = new AnimationState { length = length };
		}

		public bool Play(string animation)
		{
			foreach (AnimationState state in states.Values) state.playing = false;
			// Unity returns false for a clip name it lacks; this stub throws KeyNotFoundException.
			states[animation].playing = true;
			return true;
		}

		public bool IsPlaying(string name)
		{
			return states[name].playing;
		}

		/// <summary>The clip that plays, or null.</summary>
		public string Playing()
		{
			return states.Keys.FirstOrDefault(IsPlaying);
		}

		/// <summary>Moves each playing clip by deltaTime times its speed; it stops on leaving its length.</summary>
		internal void Advance()
		{
			foreach (AnimationState state in states.Values.Where(s => s.playing))
			{
				state.time += Time.deltaTime * state.speed;
				if (state.time < 0 || state.time > state.length)
				{
					state.playing = false;
					state.time = 0;
				}
			}
		}
	}

	public class Animator : Behaviour
	{
		public string state;

		public void Play(string stateName)
		{
			state = stateName;
		}
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Texture texture;

		/// <summary>The rect on the screen: the position in screen units plus the pixel inset.</summary>
		public Rect ScreenRect()
		{
			return new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}

		public bool HitTest(Vector3 screenPosition)
		{
			Rect r = ScreenRect();
			return screenPosition.x >= r.x && screenPosition.x <= r.x + r.width && screenPosition.y >= r.y && screenPosition.y <= r.y + r.height;
		}
	}

	public class GUIText : Behaviour
	{
		public string text;
		public Color color = Color.white;
	}

	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture image)
		{
			// Records the texture for the drawing object and ignores the rect; Unity draws the
			// texture on the screen.
			Host.Draw(image);
		}
	}

	public static class GUIUtility
	{
		/// <summary>
		/// Empty body: Unity rotates the GUI matrix here.
		/// </summary>
		public static void RotateAroundPivot(float angle, Vector2 pivot)
		{
		}
	}
}
