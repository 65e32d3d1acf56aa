// Stand-in for the Unity engine (UnityEngine), the host that is not rebuilt here: game objects,
// components and the frame loop (Host) that a start program or a test drives in Unity's order.
// Only the members that the game's scripts call are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null);
		}
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour) Host.fresh.Add(component as MonoBehaviour);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public Component GetComponent(string type)
		{
			return components.Find(c => c.GetType().Name == type);
		}

		internal List<Component> Components()
		{
			return new List<Component>(components);
		}

		/// <summary>Finds an active object by name, as Unity does.</summary>
		public static GameObject Find(string name)
		{
			return Host.objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		public void SendMessage(string methodName)
		{
			if (!Host.Send(this, methodName)) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public void SendMessage(string methodName, object value)
		{
			if (!Host.Send(this, methodName, value)) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(string type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Host.Run(routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}
	}

	public class Coroutine
	{
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// The host's side of the engine: runs frames in Unity's order (Awake and Start, mouse and
	/// touch events, Update, coroutines, animation, OnGUI) with the input that it is given.
	/// </summary>
	public static class Host
	{
		public const float Step = 0.02f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> fresh = new List<MonoBehaviour>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<KeyValuePair<GameObject, Texture>> drawn = new List<KeyValuePair<GameObject, Texture>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static GameObject pressed;
		static GameObject drawing;
		static int frame;

		class Routine
		{
			public IEnumerator body;
			public float until;
			public int frame;
		}

		/// <summary>Drops every object and coroutine, as loading a new scene does.</summary>
		public static void Reset()
		{
			objects.Clear();
			fresh.Clear();
			routines.Clear();
			drawn.Clear();
			pressed = null;
			frame = 0;
			Time.time = 0;
			Input.held = false;
		}

		/// <summary>
		/// Runs one frame. The mouse is held or not, over target; it moves mouseX along Mouse X;
		/// the touches are this frame's. A press reaches target only where Unity would send it: an
		/// active object, and a GUI element only while it is enabled and on the screen.
		/// </summary>
		public static void Frame(bool mouse = false, GameObject target = null, float mouseX = 0, params Touch[] touches)
		{
			frame++;
			Time.time = frame * Step;
			bool wasHeld = Input.held;
			Input.held = mouse;
			Input.mouseX = mouseX;
			Input.list = touches;
			foreach (MonoBehaviour m in fresh.FindAll(m => m.gameObject.activeInHierarchy && !m.awake))
			{
				m.awake = true;
				Call(m, "Awake");
			}
			foreach (MonoBehaviour m in fresh.FindAll(m => m.gameObject.activeInHierarchy && m.enabled))
			{
				fresh.Remove(m);
				Call(m, "Start");
			}
			if (mouse && !wasHeld && target != null && Pressable(target))
			{
				pressed = target;
				Send(target, "OnMouseDown");
			}
			if (!mouse && wasHeld && pressed != null)
			{
				Send(pressed, "OnMouseUp");
				pressed = null;
			}
			ForEachRunning(m => Call(m, "Update"));
			foreach (Routine r in routines.ToArray())
			{
				if (r.frame < frame && Time.time >= r.until) Advance(r);
			}
			foreach (GameObject o in objects.FindAll(o => o.activeInHierarchy))
			{
				Animation animation = o.GetComponent<Animation>();
				if (animation) animation.Advance();
			}
			drawn.Clear();
			ForEachRunning(m =>
			{
				drawing = m.gameObject;
				Call(m, "OnGUI");
			});
		}

		/// <summary>Any object of the scene by name, active or not.</summary>
		public static GameObject Named(string name)
		{
			return objects.Find(o => o.name == name);
		}

		/// <summary>The textures that the object drew in the last frame's OnGUI.</summary>
		public static List<Texture> DrawnBy(GameObject o)
		{
			return drawn.FindAll(d => d.Key == o).ConvertAll(d => d.Value);
		}

		internal static void Draw(Texture texture)
		{
			drawn.Add(new KeyValuePair<GameObject, Texture>(drawing, texture));
		}

		static bool Pressable(GameObject target)
		{
			if (!target.activeInHierarchy) return false;
			GUITexture gui = target.GetComponent<GUITexture>();
			if (gui == null) return true;
			Rect r = gui.ScreenRect();
			float x = r.x + r.width / 2, y = r.y + r.height / 2;
			return gui.enabled && x >= 0 && x <= Screen.width && y >= 0 && y <= Screen.height;
		}

		static void ForEachRunning(Action<MonoBehaviour> action)
		{
			foreach (GameObject o in objects.ToArray())
			{
				foreach (Component c in o.Components())
				{
					MonoBehaviour m = c as MonoBehaviour;
					if (m != null && m.enabled && o.activeInHierarchy && !fresh.Contains(m)) action(m);
				}
			}
		}

		/// <summary>Calls a method, public or not, on each script of the object, as SendMessage.</summary>
		internal static bool Send(GameObject target, string method, params object[] args)
		{
			bool received = false;
			foreach (Component c in target.Components())
			{
				if (c is MonoBehaviour) received |= Call((MonoBehaviour)c, method, args);
			}
			return received;
		}

		static bool Call(MonoBehaviour m, string method, params object[] args)
		{
			string key = m.GetType().FullName + "." + method + "/" + args.Length;
			MethodInfo info;
			if (!methods.TryGetValue(key, out info))
			{
				info = Array.Find(m.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance),
					i => i.Name == method && i.GetParameters().Length == args.Length);
				methods[key] = info;
			}
			if (info == null) return false;
			IEnumerator routine = info.Invoke(m, BindingFlags.DoNotWrapExceptions, null, args, null) as IEnumerator;
			if (routine != null) m.StartCoroutine(routine);
			return true;
		}

		/// <summary>Starts a coroutine: it runs to its first yield now and is resumed by the frames.</summary>
		public static Coroutine Run(IEnumerator body)
		{
			Advance(new Routine { body = body });
			return new Coroutine();
		}

		static void Advance(Routine r)
		{
			routines.Remove(r);
			if (!r.body.MoveNext()) return;
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.until = Time.time + (wait != null ? wait.seconds : 0);
			r.frame = frame;
			routines.Add(r);
		}
	}
}
