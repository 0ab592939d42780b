/*
 * Builds each scene's objects in code when the engine loads that scene. Register maps each scene
 * name to a builder method. Each builder makes game objects with Obj, adds components with the
 * With extension and sets their fields in the lambdas it passes. Scenes 3 to 7 all start with
 * Machine, which builds the truck, houses, sounds and next button and fills the scene script's
 * fields by reflection; each builder then adds its own machine. The static point3 field carries
 * the stop collider from Machine to the builder that called it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// The nine scenes, built in code with the objects, names, tags, components and inspector values
// that Unity would load from the scene files (see SCENES.md).
public static class Scenes
{
	/// <summary>
	/// Overwritten by each Machine call and read by the builder right after it; it is never
	/// cleared.
	/// </summary>
	static GameObject point3;

	public static void Register()
	{
		// These names are what Application.LoadLevel is given, such as "mainmenu" in Host.Start;
		// Host.Start calls Register after each Engine.Reset.
		Engine.RegisterScene("mainmenu", MainMenu);
		Engine.RegisterScene("scene1", Scene1);
		Engine.RegisterScene("scene2", Scene2);
		Engine.RegisterScene("scene3", Scene3);
		Engine.RegisterScene("scene4", Scene4);
		Engine.RegisterScene("scene5", Scene5);
		Engine.RegisterScene("scene6", Scene6);
		Engine.RegisterScene("scene7", Scene7);
		Engine.RegisterScene("scene8", Scene8);
	}

	/// <summary>
	/// The object is parented before localPosition is set, so x and y are relative to the parent,
	/// and z is always 0; the active state is set last.
	/// </summary>
	static GameObject Obj(string name, float x = 0, float y = 0, string tag = "Untagged", bool active = true, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		if (parent != null)
			go.transform.SetParent(parent.transform);
		go.transform.localPosition = new Vector3(x, y, 0);
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// Returns the game object rather than the component, so calls chain; AddComponent first adds
	/// any types that T's RequireComponent attributes name.
	/// </summary>
	static GameObject With<T>(this GameObject go, Action<T> set = null) where T : Component, new()
	{
		T c = go.AddComponent<T>();
		if (set != null)
			set(c);
		return go;
	}

	static GameObject Button(string name, GameObject target, string message, int value = 0, bool on = true, float x = 0, float y = 0, GameObject parent = null)
	{
		// The BoxCollider2D is what Under and click hit; when on is false the object stays active
		// but its tk2dButton is disabled.
		return Obj(name, x, y, parent: parent).With<BoxCollider2D>().With<tk2dButton>(b => { b.target = target; b.message = message; b.value = value; b.enabled = on; });
	}

	static Camera MainCamera(float x, float y)
	{
		GameObject go = Obj("Main Camera", x, y, "MainCamera").With<Camera>();
		// Obj always puts z at 0, so the camera's z of -10 is set afterwards.
		go.transform.localPosition = new Vector3(x, y, -10);
		return go.GetComponent<Camera>();
	}

	static GameObject Sound(string name, bool playing = false)
	{
		GameObject go = Obj(name).With<AudioSource>();
		if (playing)
			go.GetComponent<AudioSource>().Play();
		return go;
	}

	static GameObject Particles(string name, float x = 0, float y = 0) { return Obj(name, x, y).With<ParticleSystem>(); }

	/// <summary>
	/// Each call builds a new tag1 object with a Rigidbody2D and a 0.3 box and returns what
	/// Engine.MakePrefab gives for it. Scene5 builds one and hands it to three users.
	/// </summary>
	static GameObject Snow() { return Engine.MakePrefab(Obj("snow", tag: "tag1").With<Rigidbody2D>().With<BoxCollider2D>(c => c.size = new Vector2(0.3f, 0.3f))); }

	/// <summary>
	/// Same tag and box size as Snow, but with no Rigidbody2D.
	/// </summary>
	static GameObject Pile(string name, float x, float y) { return Obj(name, x, y, "tag1").With<BoxCollider2D>(c => c.size = new Vector2(0.3f, 0.3f)); }

	static GameObject Trigger(string name, float x, float y, string tag = "Untagged", GameObject parent = null) { return Obj(name, x, y, tag, parent: parent).With<BoxCollider2D>(c => c.isTrigger = true); }

	// "particles" and the six voices and particle systems that sounding cycles through
	static void Voices()
	{
		Obj("particles").With<sounding>();
		// Interleaved: greet1, task1, pr1, then greet2 and so on, 18 objects in all.
		for (int i = 1; i <= 6; i++)
		{
			Sound("greet" + i);
			Sound("task" + i);
			Particles("pr" + i);
		}
	}

	static void MainMenu()
	{
		GameObject menu = Obj("mainmenu");
		MainCamera(0, 0);
		Sound("bgsound", true).With<BgSoundController>();
		Obj("txt", 2.28f, 7);
		// play and rate start with their buttons disabled, while moreGame starts enabled.
		Button("play", menu, "loadscene", on: false, y: -1.2f);
		Button("rate", menu, "rate_us", on: false, x: -3, y: -2.8f);
		Button("moreGame", menu, "moregame_us", x: 3, y: -2.8f).With<ButtonEffect>();
		// Off to the side at x 10.6; yes and no sit at local (-1, -1) and (1, -1), so at world
		// (9.6, -1) and (11.6, -1).
		GameObject dialog = Obj("dialoge", 10.6f, 0);
		Button("yes", menu, "Yess", x: -1, y: -1, parent: dialog);
		Button("no", menu, "Noo", x: 1, y: -1, parent: dialog);
		Obj("arrow", -4, 1).With<ArrowEffect>();
		Obj("star", 4, 3).With<tk2dSprite>().With<BlinkEffect>();
		Obj("bg").With<Renderer>().With<bgScrollling>(b => b.speed = 0.1f);
		Obj("collision").With<ParticleSystem>().With<Renderer>();
		Obj("partical1").With<ParticleSystem>().With<Renderer>();
		// The scene script goes on last, once every other object of the scene exists.
		menu.With<mainmenu>();
	}

	static void Scene1()
	{
		GameObject host = Obj("scene1");
		MainCamera(0, 0);
		GameObject fill = Obj("fill", 0, -3).With<tk2dClippedSprite>(), bad = Obj("bad", 0, -3, active: false);
		for (int i = 1; i <= 3; i++)
			Button("t" + i, host, "step1", i, x: i * 4 - 8);
		host.With<scene1>(s => { s.fill = fill; s.bad = bad; });
	}

	static void Scene2()
	{
		GameObject host = Obj("scene2");
		MainCamera(0, 0);
		GameObject fill = Obj("fill", 0, -3.5f).With<tk2dClippedSprite>(), bad = Obj("bad", 0, -3.5f, active: false);
		// x = 8 + 2i puts machine1 to machine5 at 10 to 18, with values 1 to 5.
		for (int i = 1; i <= 5; i++)
			Button("machine" + i, host, "machine_selection_calling", i, x: 8 + 2 * i);
		host.With<scene2>(s => { s.fill = fill; s.bad = bad; s.usedValues = new List<int> { 0, 0, 0 }; });
	}

	// what every machine scene holds: the truck and its parts, the houses, the house's stop, sounds, particles and next
	static T Machine<T>(string scene) where T : MonoBehaviour, new()
	{
		GameObject host = Obj(scene);
		// Starts at the jeep's x of -25; CamerFollow then keeps the camera's x on the jeep.
		Camera camera = MainCamera(-25, 0);
		GameObject jeep = Obj("jeep", -25, -3, "tag5").With<Rigidbody2D>().With<BoxCollider2D>(c => c.size = new Vector2(4, 2));
		// The first joint added is the front wheel and the second the back one.
		WheelJoint2D front = jeep.AddComponent<WheelJoint2D>(), back = jeep.AddComponent<WheelJoint2D>();
		camera.gameObject.With<CamerFollow>(f => f.target = jeep.transform);
		GameObject truckSound = Sound("truck_sound"), reverseSound = Sound("reverse_sound");
		GameObject carton = Obj("carton", 0, 0, parent: jeep).With<Animator>(a => a.enabled = false), face = Obj("face", 1.2f, 0.6f, parent: jeep).With<SpriteRenderer>();
		jeep.With<carmovement>(car =>
		{
			car.F_wheel = front;
			car.B_wheel = back;
			car.speedF = 400;
			car.speedB = -600;
			car.torquef = car.torqueB = 1000;
			car.TruckSound = truckSound;
			car.ReverseSound = reverseSound;
			car.Carton = carton;
			car.face1 = face;
			// Bare sprites that carry only a name.
			car.face2 = new Sprite { name = "face2" };
			car.face3 = new Sprite { name = "face3" };
		});
		Button("go", jeep, "go_btn", x: -20, y: 3);
		GameObject dumpers = Obj("dumpers", -0.8f, 0.8f, parent: jeep);
		List<GameObject> load = new List<GameObject>();
		// 71 inactive truck_snow children under dumpers, handed to the scene script as
		// SnowInTruck.
		for (int i = 0; i < 71; i++)
			load.Add(Obj("truck_snow", 0, 0, active: false, parent: dumpers));
		GameObject[] houses = new GameObject[3];
		// All three houses stand at the same spot (25.6, -1) and start inactive.
		for (int i = 0; i < 3; i++)
			houses[i] = Obj("house" + (i + 1), 25.6f, -1, active: false).With<tk2dClippedSprite>();
		point3 = Obj("point3", 22, -3).With<BoxCollider2D>();
		Sound("lifter_sound");
		Voices();
		Particles("snow_truck_particles", 25, -2);
		Particles("housep", 25.6f, -4);
		// The next button starts disabled, with a fully transparent sprite.
		Button("next", host, "nxt_btn", on: false, x: 29, y: -1).With<tk2dSprite>(s => s.color = new Color(1, 1, 1, 0));
		T script = host.AddComponent<T>();
		// T must declare public fields with these exact names; if any is missing, GetField returns
		// null and SetValue throws.
		foreach ((string field, object value) in new (string, object)[] { ("jeep", jeep), ("house1", houses[0]), ("house2", houses[1]), ("house3", houses[2]), ("SnowInTruck", load) })
			typeof(T).GetField(field).SetValue(script, value);
		return script;
	}

	/// <summary>
	/// Find sees only active objects, so this must run after Machine has built the active jeep;
	/// local (-0.8, 1.2) on the jeep at (-25, -3) gives world (-25.8, -1.8).
	/// </summary>
	static GameObject Dumper() { return Trigger("dumper", -0.8f, 1.2f, parent: GameObject.Find("jeep")); }

	// the snow particles that fall into the truck, the snow pile and the top of the truck
	static void SnowPile()
	{
		Particles("snowp", -25, 1).With<pcolision>();
		// x = -30 + 0.2i places snow1 to snow10 from -29.8 to -28.
		for (int i = 1; i <= 10; i++)
			Pile("snow" + i, -30 + i * 0.2f, -3.5f);
		Trigger("top", -25, 0, "tag7");
	}

	static void Scene3()
	{
		scene3 s = Machine<scene3>("scene3");
		point3.With<colider3>();
		GameObject sound = Sound("feriWheelSound");
		s.feriWheelSound = sound;
		s.jhola = Obj("jhola", -29, 1).With<HingeJoint2D>();
		s.jhola.With<FerisWheelHolding>(f => { f.F_wheel = s.jhola.GetComponent<HingeJoint2D>(); f.torquef = 1000; f.feriWheelSound = sound; });
		// The prefab and a spawn point at (-27, 3) are handed to createobjects.
		s.snowing = Obj("snowing").With<createobjects>(c => { c.SonwParticles = Snow(); c.snowplacemane = Obj("snowplace", -27, 3); });
		Dumper().With<colider3>();
	}

	static void Scene4()
	{
		scene4 s = Machine<scene4>("scene4");
		// Only this scene turns the stop collider into a trigger.
		point3.GetComponent<BoxCollider2D>().isTrigger = true;
		point3.With<colider4>();
		GameObject handle = Trigger("handle", -28, 0.5f).With<Rigidbody2D>().With<Animator>(a => a.enabled = false).With<colider4>();
		Obj("load", 0, -0.3f, active: false, parent: handle);
		GameObject handlef = Obj("handlef", -28, 0).With<PolygonCollider2D>().With<Rigidbody2D>().With<colider4>(c => c.handle = handle);
		s.jhola = Obj("jhola", -28, 1.5f).With<Rigidbody2D>().With<BoxCollider2D>().With<drag4>(d =>
		{
			d.rd = d.GetComponent<Rigidbody2D>();
			d.rd1 = handlef.GetComponent<Rigidbody2D>();
			d.rd2 = handle.GetComponent<Rigidbody2D>();
			// Found because Machine built lifter_sound active.
			d.LifterSound = GameObject.Find("lifter_sound");
		});
		SnowPile();
	}

	static void Scene5()
	{
		scene5 s = Machine<scene5>("scene5");
		point3.With<colider3>();
		GameObject snow = Snow();
		s.jhola = Obj("jhola", -31, -3);
		WheelJoint2D front = s.jhola.AddComponent<WheelJoint2D>(), back = s.jhola.AddComponent<WheelJoint2D>();
		GameObject blade = Obj("blade", 1.5f, 0, parent: s.jhola).With<Animator>();
		s.jhola.With<cranemovement>(c =>
		{
			c.F_wheel = front;
			c.B_wheel = back;
			c.speedF = 300;
			c.speedB = -300;
			c.torquef = c.torqueB = 1000;
			c.bladeAnimator = blade.GetComponent<Animator>();
			c.TruckSound = Sound("crane_sound");
			c.ReverseSound = Sound("crane_reverse_sound");
		});
		s.snowing = Obj("snowing", -29, -3.5f);
		s.SonwParticles = snow;
		s.AmountToBe = 10;
		// snow1 to snow8 from -28.8 to -27.4 also go into the scene script's ListOfSnow.
		for (int i = 1; i <= 8; i++)
			s.ListOfSnow.Add(Pile("snow" + i, -29 + i * 0.2f, -3.5f));
		Obj("mountain", -36, 2).With<creatmountainviewsnow>(m => m.objectToInstantiate = snow);
		Obj("snowpool").With<creatingsonwobjects>(c => { c.SonwParticles = snow; c.AmountToBe = 10; });
		Dumper().With<colider5>();
	}

	static void Scene6()
	{
		scene6 s = Machine<scene6>("scene6");
		point3.With<colider3>();
		s.chain = Obj("chain", -27.6f, 4.42f).With<Rigidbody2D>();
		// item1 to item4 sit far off at x = -60 - 2i, from -62 to -68, at y 20, tagged tag2.
		for (int i = 1; i <= 4; i++)
			Obj("item" + i, -60 - 2 * i, 20, "tag2").With<SpriteRenderer>().With<Rigidbody2D>().With<HingeJoint2D>().With<BoxCollider2D>();
		Obj("grinder", -27.5f, -2).With<PolygonCollider2D>().With<colider6>(c => c.GrinderSound = Sound("grinder_sound"));
		Obj("machine", -27.5f, -2.5f).With<Animator>(a => a.enabled = false);
		// The spawner starts disabled.
		Obj("snow-particle", -27.5f, -2.8f).With<throughingSnow>(t => { t.objectToInstantiate = Snow(); t.enabled = false; });
		Dumper().With<colider6>();
		Obj("bin", -31, -4, "tag5").With<BoxCollider2D>().With<colider6>();
	}

	static void Scene7()
	{
		scene7 s = Machine<scene7>("scene7");
		point3.With<colider7>();
		GameObject clawBase = Obj("claw_base", -25, 4), bird = Obj("bird", -15, 2).With<Animator>(), picker = Sound("picker_sound");
		// lifter_sound comes from Machine; the claw hangs under claw_base, two units above it.
		s.jhola = Obj("jhola", -25, 2).With<Rigidbody2D>().With<drag7>(d => { d.LifterSound = GameObject.Find("lifter_sound"); d.connectedBody = clawBase.transform; });
		GameObject handle = Obj("claw_anim", 0, -0.5f, parent: s.jhola).With<Animator>();
		// The claw trigger and cliper-1 are children of jhola, so they move with it.
		Trigger("Claw", 0, -0.8f, parent: s.jhola).With<colider7>(c => { c.handle = handle; c.dumpSound = Sound("dump_sound"); c.PickerSound = picker; c.bird = bird; });
		Obj("cliper-1", 0, -1.2f, parent: s.jhola).With<PolygonCollider2D>().With<colider7>(c => { c.handle = handle; c.PickerSound = picker; });
		Obj("point4", -15, -3).With<BoxCollider2D>().With<colider7>(c => c.bird = bird);
		Sound("birdsound");
		SnowPile();
	}

	static void Scene8()
	{
		GameObject host = Obj("scene8");
		Camera camera = MainCamera(0, 0);
		GameObject[] houses = new GameObject[3];
		// Scene8 does not call Machine, so point3 is left from the last machine scene; each house
		// starts inactive and holds a trigger child, home1 to home3.
		for (int i = 0; i < 3; i++)
		{
			houses[i] = Obj("house" + (i + 1), 0, -1, active: false);
			Obj("home" + (i + 1), 0, 0, parent: houses[i]).With<PolygonCollider2D>(c => c.isTrigger = true).With<colider8>();
		}
		GameObject chain1 = Obj("chain1", -2.5f, 6.32f).With<Rigidbody2D>(), chain2 = Obj("chain2", 2.5f, 6.32f).With<Rigidbody2D>();
		// item1 to item7 at x = 40 + 2i, from 42 to 54.
		for (int i = 1; i <= 7; i++)
			Obj("item" + i, 40 + 2 * i, 20, "tag2").With<SpriteRenderer>().With<Rigidbody2D>().With<HingeJoint2D>().With<PolygonCollider2D>();
		GameObject ground = Obj("ground", 0, -4).With<BoxCollider2D>(c => c.size = new Vector2(40, 1));
		Obj("ground_line", 0, 0.5f, parent: ground);
		Button("tick", host, "btn", x: 6, y: -3);
		// Only tick starts enabled; replay, rate_us and home start disabled.
		Button("replay", host, "ree", on: false, x: 10, y: -0.4f);
		Button("rate_us", host, "rate", on: false, x: 10, y: -1.86f);
		Button("home", host, "ho", on: false, x: 10, y: 0.99f);
		Voices();
		host.With<scene8>(s =>
		{
			s.house1 = houses[0];
			s.house2 = houses[1];
			s.house3 = houses[2];
			s.chain1 = chain1;
			s.chain2 = chain2;
			s.Mycamera = camera;
		});
	}
}
