using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a scene of the example as a new player, types its commands and reads what it shows.</summary>
public abstract class SceneTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter printed = new StringWriter();

	protected SceneTest()
	{
		Console.SetOut(printed);
		PlayerPrefs.DeleteAll();
		FB.Logout();
	}

	public void Dispose()
	{
		Console.SetOut(console);
		Screen.width = 1438;
		Screen.height = 900;
	}

	/// <summary>What the stand-ins printed since the last call.</summary>
	protected string Printed()
	{
		string text = printed.ToString();
		printed.GetStringBuilder().Clear();
		return text;
	}

	protected static void Load(string scene, params string[] args)
	{
		Scenes.Load(scene, args);
		Host.Frame();
	}

	protected static void Type(params string[] commands)
	{
		foreach (string command in commands) Program.Command(command);
	}

	protected static T Get<T>(string name) where T : Component
	{
		return Host.Named(name).GetComponent<T>();
	}

	protected static Vector3 Camera()
	{
		return Host.Named("Main Camera").transform.position;
	}
}
