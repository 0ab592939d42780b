/*
 * Turns text commands into simulated player input and frames. Start resets the engine, registers
 * the scenes, loads the main menu and runs one frame. Each Run call parses one line, sets mouse or
 * key state on Input and runs one or more Engine frames. Mouse messages, contacts, particle hits
 * and animation events are delivered inside the frame's callback. Press and Release share the
 * pressed object and the dragging flag, so every frame between them sends OnMouseDrag to the
 * pressed object. Named and Under find the objects that commands refer to.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

// The host's part: what Unity's player and the person playing would do. Each input line is a command that runs at least one frame.
public static class Host
{
	/// <summary>
	/// The object the last press went to, kept until Release so that drag frames and OnMouseUp
	/// reach it; it is null when the press hit nothing.
	/// </summary>
	static GameObject pressed;
	/// <summary>
	/// Press sets this only after its own frame, so OnMouseDrag starts on the frame after
	/// OnMouseDown rather than on the same one.
	/// </summary>
	static bool dragging;

	static Host()
	{
		// Subscribed in the static constructor, so the handler is added once per process and Start
		// does not add it again.
		Engine.SceneLoaded += name => Console.WriteLine("scene " + name);
	}

	// a new game at the main menu
	public static void Start()
	{
		// The order is reset, then register the scenes, then load the main menu, then run one
		// frame before any command is read.
		Engine.Reset();
		Scenes.Register();
		pressed = null;
		dragging = false;
		Application.LoadLevel("mainmenu");
		Engine.Frame();
	}

	public static void Run(string line)
	{
		line = line.Trim();
		if (line.Length == 0 || line.StartsWith("#"))
			return;
		Console.WriteLine("> " + line);
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// The whole text after the command word, so the names given to click and show may contain
		// spaces; the other commands index single words.
		string rest = line.Substring(w[0].Length).Trim();
		try
		{
			switch (w[0])
			{
				case "wait":
					// Seconds are turned into a frame count. With a deltaTime of 0.02, "wait 1"
					// gives 50 frames, and "wait 0" still gives 1.
					for (int n = Math.Max(1, (int)Math.Round(Number(w[1]) / Time.deltaTime)); n > 0; n--)
						Frame();
					break;
				case "click":
					Click(Named(rest));
					break;
				case "press":
					Input.mousePosition = new Vector3(Number(w[1]), Number(w[2]), 0);
					// With a fourth word, the named object gets the press wherever the mouse is;
					// without one, the topmost collider under the point gets it, or nothing does.
					Press(w.Length > 3 ? Named(w[3]) : Under(Input.mousePosition));
					break;
				case "move":
					Input.mousePosition = new Vector3(Number(w[1]), Number(w[2]), 0);
					Frame();
					break;
				case "release":
					Release();
					break;
				case "key":
					Input.key = w[1];
					Frame();
					break;
				case "trigger":
				case "collide":
					GameObject a = Named(w[1]), b = Named(w[2]);
					bool touched = false;
					// touched is set inside the frame callback, so it reports the contact of that
					// frame; a null on either side leaves it false and prints the hint.
					Frame(() => touched = a != null && b != null && Engine.Contact(a, b, w[0] == "trigger"));
					if (!touched)
						Console.WriteLine("no contact: " + w[1] + " and " + w[2] + " need to be active, each with an enabled collider");
					break;
				case "particle":
					GameObject system = Named(w[1]), hit = Named(w[2]);
					Frame(() => { if (system != null && hit != null) Engine.Send(system, "OnParticleCollision", hit, false); });
					break;
				case "event":
					GameObject animated = Named(w[1]);
					// w[2] is the method name, sent without an argument.
					Frame(() => { if (animated != null) animated.SendMessage(w[2], null); });
					break;
				case "show":
					GameObject shown = Named(rest);
					// The object is looked up before the frame and printed after it, so the dump
					// shows the state that frame left.
					Frame();
					Show(shown);
					break;
				default:
					Console.WriteLine("unknown command: " + w[0]);
					Frame();
					break;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
		{
			// Reached when a command lacks a word it indexes or a number fails to parse; any other
			// exception propagates to the caller.
			Console.WriteLine("bad command: " + line);
		}
	}

	/// <summary>
	/// Invariant culture, so "1.5" parses the same under every locale.
	/// </summary>
	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	// a frame; while the mouse is held on an object after its press, it gets OnMouseDrag
	static void Frame(Action events = null)
	{
		// Decided before the frame starts, so on Release's frame Input.held is already false and
		// no drag is sent.
		GameObject drag = dragging && Input.held ? pressed : null;
		Engine.Frame(() =>
		{
			Mouse(drag, "OnMouseDrag");
			if (events != null)
				events();
		});
	}

	static void Mouse(GameObject go, string message)
	{
		if (go != null)
			Engine.Send(go, message, null, true);
	}

	// the mouse goes down on target (or on nothing) for a frame and stays held
	static void Press(GameObject target)
	{
		pressed = target;
		Input.held = Input.down = true;
		Frame(() => Mouse(target, "OnMouseDown"));
		dragging = true;
	}

	static void Release()
	{
		// Captured before pressed is cleared, so OnMouseUp still reaches the object that was
		// pressed.
		GameObject released = pressed;
		pressed = null;
		dragging = Input.held = false;
		Input.up = true;
		Frame(() => Mouse(released, "OnMouseUp"));
	}

	static void Click(GameObject go)
	{
		if (go != null)
		{
			// Moves the mouse to the object's screen point so that Input.mousePosition agrees with
			// the click; for a null target the mouse stays put and the press goes to nothing.
			Vector3 p = Camera.main.WorldToScreenPoint(go.transform.position);
			Input.mousePosition = new Vector3(p.x, p.y, 0);
		}
		Press(go);
		Release();
	}

	// the object under a screen point: the enabled collider whose box holds it, topmost by sorting order, then newest
	static GameObject Under(Vector3 screen)
	{
		Vector2 p = Camera.main.ScreenToWorldPoint(screen);
		GameObject best = null;
		// Starts below every real order, so the first hit is always taken, and an object with no
		// Renderer counts as order 0.
		int bestOrder = int.MinValue;
		foreach (GameObject go in Engine.Objects)
		{
			Collider2D c = Engine.EnabledCollider(go);
			if (c == null || !go.activeInHierarchy || !c.OverlapPoint(p))
				continue;
			Renderer r = go.GetComponent<Renderer>();
			int order = r == null ? 0 : r.sortingOrder;
			// The >= lets a later object in Engine.Objects replace an earlier one of equal order.
			// Orders 2 and 0 give the order-2 object.
			if (order >= bestOrder)
			{
				best = go;
				bestOrder = order;
			}
		}
		return best;
	}

	// NAME, or with a trailing * any name that begins so; the newest active one, else the newest
	public static GameObject Named(string name)
	{
		string stem = name.TrimEnd('*');
		GameObject found = null;
		foreach (GameObject go in Engine.Objects)
			if ((name.EndsWith("*") ? go.name.StartsWith(stem) : go.name == name) && (found == null || go.activeInHierarchy || !found.activeInHierarchy))
				found = go;
		if (found == null)
			Console.WriteLine("no object " + name);
		return found;
	}

	static void Show(GameObject go)
	{
		if (go == null)
			return;
		Transform t = go.transform;
		Console.WriteLine(go.name + ": " + (go.activeInHierarchy ? "active" : "inactive") + ", tag " + go.tag + ", position " + t.position + ", rotation " + t.rotation + ", scale " + t.localScale);
		foreach (Component c in go.GetComponents<Component>())
		{
			if (c is Transform)
				continue;
			List<string> parts = new List<string>();
			// Walks from the concrete type up to, but not including, Component. DeclaredOnly lists
			// each member under the class that declares it.
			for (Type k = c.GetType(); k != typeof(Component); k = k.BaseType)
			{
				foreach (FieldInfo f in k.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
					parts.Add(f.Name + " " + Format(f.GetValue(c)));
				// Indexers are skipped because GetValue would need index arguments.
				foreach (PropertyInfo p in k.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
					if (p.GetIndexParameters().Length == 0)
						parts.Add(p.Name + " " + Format(p.GetValue(c)));
			}
			Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", parts));
		}
	}

	static string Format(object value)
	{
		// Uses UnityEngine.Object's ==, so a destroyed object prints as "null"; a null name falls
		// back to ToString.
		if (value is UnityEngine.Object o)
			return o == null ? "null" : o.name ?? o.ToString();
		if (value is IList list && !(value is string))
		{
			// Long lists collapse to a count; the 71 truck_snow objects print as "71 items".
			if (list.Count > 10)
				return list.Count + " items";
			List<string> items = new List<string>();
			foreach (object item in list)
				items.Add(Format(item));
			return "[" + string.Join(", ", items) + "]";
		}
		if (value is float f)
			return f.ToString("0.###", CultureInfo.InvariantCulture);
		return value == null ? "null" : Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}
