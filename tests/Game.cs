using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game as the program does: the example's scenes and its input commands.
static class Game
{
	public static StringWriter Log;

	// a new game at the main menu, or at a scene with the house chosen and grown so far
	public static void New(string scene = null, int lv = 1, float house = 0)
	{
		foreach (FieldInfo f in typeof(GameManager).GetFields(BindingFlags.Public | BindingFlags.Instance))
			f.SetValue(GameManager.Instance, Activator.CreateInstance(f.FieldType));
		GameManager.Instance.lv = lv;
		GameManager.Instance.house_scaling = house;
		Log = new StringWriter();
		Console.SetOut(Log);
		Host.Start();
		if (scene != null)
		{
			Application.LoadLevel(scene);
			Do("wait 0.04");
		}
	}

	public static void Do(params string[] lines)
	{
		foreach (string line in lines)
			Host.Run(line);
	}

	public static GameObject Get(string name) { return Host.Named(name); }

	public static T Get<T>(string name) where T : Component { return Host.Named(name).GetComponent<T>(); }

	public static string Scene { get { return SceneManager.GetActiveScene().name; } }

	public static bool Enabled(string button) { return Get<tk2dButton>(button).enabled; }

	public static bool Playing(string sound) { return Get<AudioSource>(sound).isPlaying; }

	public static int Count(string name) { return Engine.Objects.Count(o => o.name == name && o.activeInHierarchy); }

	public static string Logged { get { return Log.ToString(); } }

	// the screen point of an object, for press and move
	public static string At(GameObject go)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(go.transform.position);
		return p.x.ToString(CultureInfo.InvariantCulture) + " " + p.y.ToString(CultureInfo.InvariantCulture);
	}

	public static string At(string name) { return At(Get(name)); }

	// a piece of snow where the test needs one
	public static string Snow()
	{
		GameObject go = new GameObject("snowball");
		go.tag = "tag1";
		go.AddComponent<BoxCollider2D>();
		return go.name;
	}
}
