/*
 * Parses the command line into a screen size and a scene with its arguments, builds that scene,
 * and runs one frame so its scripts get Awake and Start before any input. It then reads standard
 * input a line at a time until it ends. Command turns each line either into Host.Frame calls
 * carrying mouse, touch or drag input, or into a text report from Show, and Main writes what comes
 * back. PlayerPrefs is written only once, after input ends, so a run that stops early saves
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's part: builds one scene, runs its frames through the Unity stand-in and takes one
/// command a line (click, touch, drag, wait, show). At the end of input it saves PlayerPrefs.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		// Makes float.Parse and the number formatting in Show use a '.' decimal point whatever the
		// system locale is.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		List<string> scene = new List<string>();
		for (int i = 0; i < args.Length; i++)
		{
			// Each screen flag takes the next argument as its value; every other argument joins
			// the scene list in its order.
			if (args[i] == "-screen-width") Screen.width = int.Parse(args[++i]);
			else if (args[i] == "-screen-height") Screen.height = int.Parse(args[++i]);
			else scene.Add(args[i]);
		}
		// Board reads args[0] to args[2], so "board" needs three more words; this check runs
		// before Load and ends with exit code 2.
		if (scene.Count == 0 || (scene[0] == "board" && scene.Count < 4) || !Scenes.Load(scene[0], scene.Skip(1).ToArray()))
		{
			Console.Error.WriteLine("usage: example SCENE [ARGS] [-screen-width W -screen-height H]; scenes: " + string.Join(", ", Scenes.Names) + " (board MODE LEVEL SCORE)");
			return 2;
		}
		Host.Frame();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Console.Write(Command(line.Trim()));
		}
		PlayerPrefs.Save();
		return 0;
	}

	/// <summary>Runs one command and returns what it shows.</summary>
	public static string Command(string line)
	{
		string[] words = line.Split(' ', 2);
		string rest = words.Length > 1 ? words[1] : "";
		switch (words[0])
		{
			case "click":
				GameObject target = GameObject.Find(rest);
				// One frame holds the mouse over the target, which sends OnMouseDown if it can be
				// pressed, and a second frame releases it. A name that is not found still runs
				// both frames, with no target.
				Host.Frame(true, target);
				Host.Frame();
				return target == null ? "no active object " + rest + "\n" : "";
			case "touch":
				string[] point = rest.Split(' ');
				Host.Frame(false, null, 0, new Touch { phase = TouchPhase.Began, position = new Vector2(float.Parse(point[0]), float.Parse(point[1])) });
				Host.Frame();
				return "";
			case "drag":
				// Ten held frames each move Mouse X by a tenth of the value; "drag 5" gives 0.5 a
				// frame. A release frame follows.
				for (int i = 0; i < 10; i++) Host.Frame(true, null, float.Parse(rest) / 10);
				Host.Frame();
				return "";
			case "wait":
				// Runs frames of Host.Step seconds until the summed time reaches the value, so
				// "wait 1" runs about 50 frames.
				for (float t = 0; t < float.Parse(rest); t += Host.Step) Host.Frame();
				return "";
			case "show":
				// Host.Named also finds inactive objects, unlike the GameObject.Find that click
				// uses.
				GameObject o = Host.Named(rest);
				return o == null ? "no object " + rest + "\n" : Show(o);
			case "":
				return "";
			default:
				return "commands: click NAME, touch X Y, drag DX, wait SECONDS, show NAME\n";
		}
	}

	/// <summary>What the object shows a player.</summary>
	public static string Show(GameObject o)
	{
		string text = o.name + ": " + (o.activeInHierarchy ? "active" : "inactive") + ", position " + o.transform.position + ", scale " + o.transform.localScale + "\n";
		GUITexture gui = o.GetComponent<GUITexture>();
		if (gui)
		{
			Rect r = gui.ScreenRect();
			// A negative alpha is printed as 0.
			text += "  texture " + Name(gui.texture) + " " + Shown(gui.enabled) + " at (" + r.x + ", " + r.y + ", " + r.width + ", " + r.height + "), alpha " + Math.Max(0, gui.color.a).ToString("0.##") + "\n";
		}
		GUIText label = o.GetComponent<GUIText>();
		if (label)
		{
			// Color.yellow has blue 0.016 and white has 1, so blue below one half marks the yellow
			// colour.
			text += "  text \"" + label.text + "\" " + Shown(label.enabled) + (label.color.b < 0.5f ? ", yellow" : "") + "\n";
		}
		Renderer renderer = o.GetComponent<Renderer>();
		if (renderer)
		{
			text += "  renderer " + Shown(renderer.enabled) + ", texture " + Name(renderer.material.mainTexture) + "\n";
		}
		Animation animation = o.GetComponent<Animation>();
		if (animation)
		{
			text += "  animation " + (animation.Playing() ?? "stopped") + "\n";
		}
		Animator animator = o.GetComponent<Animator>();
		if (animator)
		{
			text += "  animator " + (animator.state ?? "idle") + "\n";
		}
		foreach (Texture drawn in Host.DrawnBy(o))
		{
			text += "  draws " + Name(drawn) + "\n";
		}
		return text;
	}

	static string Shown(bool shown)
	{
		return shown ? "shown" : "hidden";
	}

	static string Name(Texture texture)
	{
		return texture ? texture.name : "none";
	}
}
