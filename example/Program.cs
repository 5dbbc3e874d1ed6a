// The start: plays the engine's part for a short session of the game on the stand-in engine. It
// builds each scene's objects in code, wires the scripts' public fields as a scene would, feeds
// taps and trigger messages, and prints what the scripts show and store.
using System;
using System.Reflection;
using UnityEngine;

static class Program
{
	static void Main()
	{
		Host.Reset();
		Host.SetScenes("MainMenu", "Levels", "loading 1", "Level1", "loading 2");
		// Set before the first load, so MainMenu's objects are built by Build as that load
		// happens.
		Host.SceneLoaded = Build;
		Application.LoadLevel("MainMenu");
		Host.Run(0.04f);
		Console.WriteLine("scene: " + Application.loadedLevelName + "; Current_level stored: " + PlayerPrefs.GetInt("Current_level"));

		Tap("play");
		Tap("1");
		GameObject panel = GameObject.Find("level_window");
		Console.WriteLine("level panel shown: " + (panel != null) + ", page 1 shown: " + (GameObject.Find("level1") != null));
		Tap("play");

		Console.WriteLine("> wait 2.5 s");
		Host.Run(2.5f);
		Console.WriteLine("scene: " + Application.loadedLevelName);
		Player player = GameObject.Find("Player").GetComponent<Player>();
		Tab_count counter = GameObject.Find("Tab_count").GetComponent<Tab_count>();
		Console.WriteLine(player.Level_text.text + " | " + player.Score_text.text + " | " + counter.tap_count.text);

		Tap("button_onRelease");
		for (int i = 1; i <= 3; i++)
			Console.WriteLine("Ring" + i + " velocity after the push: " + Field<GameObject>(player, "Ring" + i).GetComponent<Rigidbody>().velocity);
		Console.WriteLine(counter.tap_count.text + ", TapCount stored: " + PlayerPrefs.GetInt("TapCount"));

		Console.WriteLine("> rings 1 to 3 land in the zone");
		GameObject zone = GameObject.Find("Level_completion");
		for (int i = 1; i <= 3; i++)
		{
			GameObject ring = Field<GameObject>(player, "Ring" + i);
			ring.transform.position = zone.transform.position;
			zone.SendMessage("OnTriggerEnter", ring.GetComponent<Collider>());
			Console.WriteLine("Complete_" + i + ": " + PlayerPrefs.GetInt("Complete_" + i) + ", Ring" + i + "_inside: " + PlayerPrefs.GetInt("Ring" + i + "_inside"));
		}
		Host.Frame();
		Console.WriteLine("score pop-up shown: " + (GameObject.Find("ScoreAdd(Clone)") != null));

		Console.WriteLine("> wait while the rings stay on the pins");
		// Runs frames until the win check shows Next; the loop never ends if the rings never count
		// as complete.
		while (GameObject.Find("Next") == null)
			Host.Frame();
		Console.WriteLine("Next shown at Time.time " + Time.time.ToString("0.00") + "; stars stored for level 1: " + PlayerPrefs.GetInt("Levle1_start") + "; Current_level: " + PlayerPrefs.GetInt("Current_level"));
		Host.Run(1.1f);
		LavelStatus_complete stars = GameObject.Find("Stars").GetComponent<LavelStatus_complete>();
		Console.WriteLine("big stars shown: " + stars.StartLarg1.activeSelf + " " + stars.StartLarg2.activeSelf + " " + stars.StartLarg3.activeSelf);
		Console.WriteLine(player.Level_text_complete.text + " | " + player.Score_text.text + " | Time.timeScale a second later: " + Time.timeScale);
		Tap("Next");
	}

	/// <summary>Taps the named object through the camera, runs the touch's frames and shows the scene.</summary>
	static void Tap(string name)
	{
		Console.WriteLine("> tap \"" + name + "\"");
		Host.Tap(GameObject.Find(name));
		Host.Run(0.04f);
		Console.WriteLine("scene: " + Application.loadedLevelName);
	}

	/// <summary>Builds a scene's objects, as the engine loads them from the scene file.</summary>
	static void Build(string scene)
	{
		// The camera sits at z -10 looking along +z, so rays cast from a tap reach the buttons
		// placed at z 0.
		new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
		switch (scene)
		{
			case "MainMenu":
				Add<DevelopersSettings>(new GameObject("DevelopersSettings"));
				Add<Main_menu_script>(new GameObject("Main_menu"));
				Button("play", 0, 1);
				Button("Settings", 0, -1);
				Button("Exit", 0, -3);
				break;
			case "Levels":
				GameObject map = new GameObject("Levels");
				// Inactive while its script is added and its fields filled, so the script's Awake
				// and OnEnable wait until each level bubble has its Animator.
				map.SetActive(false);
				Levels_script levels = Add<Levels_script>(map);
				for (int i = 1; i <= 10; i++)
				{
					Field<GameObject>(levels, "Level_bubble" + i).AddComponent<Animator>();
					// Five buttons to a row: levels 1 to 5 at y 3 with x from -2 to 2, and 6 to 10
					// at y 2. Level 7 sits at (-1, 2).
					Button(i.ToString(), -2 + (i - 1) % 5, 3 - (i - 1) / 5);
				}
				map.SetActive(true);
				Button("play", 0, -3);
				Button("Exit_BTN", 2, -3);
				break;
			case "loading 1":
				Loading loading = Add<Loading>(new GameObject("Loading"));
				loading.level = 1;
				loading.Background.SetActive(false);
				loading.RingandToss.SetActive(false);
				break;
			case "Level1":
				GameObject go = new GameObject("Player");
				go.AddComponent<AudioSource>();
				go.AddComponent<AudioSource>();
				// Inactive for the same reason: the script wakes only after the rings have bodies
				// and the empty slots are set.
				go.SetActive(false);
				Player player = Add<Player>(go);
				player.Level = 1;
				player.Next_level_ui = Button("Next", 0, 4);
				// Level 1 has three rings: the Ring4 and Ring5 slots stay empty, as in its scene.
				player.Ring4 = player.Ring5 = null;
				float[] x = { -2.5f, -1.5f, 1.5f };
				for (int i = 1; i <= 3; i++)
				{
					GameObject ring = Field<GameObject>(player, "Ring" + i);
					ring.AddComponent<Rigidbody>();
					ring.AddComponent<BoxCollider>();
					ring.transform.position = new Vector3(x[i - 1], -2.5f, 0);
				}
				go.SetActive(true);
				Tab_count counter = Add<Tab_count>(new GameObject("Tab_count"));
				counter.Level = 1;
				Level_completion zone = Add<Level_completion>(new GameObject("Level_completion"));
				zone.transform.position = new Vector3(0, 1, 0);
				zone.ScoreAdd.SetActive(false);
				zone.ScoreSubstrack.SetActive(false);
				Add<LavelStatus_complete>(new GameObject("Stars"));
				Button("button_onRelease", -2, -4);
				Button("button_onRelease_r", 2, -4);
				break;
		}
	}

	static GameObject Button(string name, float x, float y)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		go.AddComponent<BoxCollider>();
		return go;
	}

	/// <summary>Adds a script and gives each empty public object or component field a new object named after it.</summary>
	static T Add<T>(GameObject go) where T : MonoBehaviour, new()
	{
		T script = go.AddComponent<T>();
		// Looking up by name alone works only while GameObject has a single AddComponent; with
		// overloads GetMethod throws.
		MethodInfo add = typeof(GameObject).GetMethod("AddComponent");
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// A field already set by its own initializer keeps its value.
			if (f.GetValue(script) != null)
				continue;
			// Only GameObject and component fields are filled, and other public fields keep their
			// defaults. Each component goes on a new object named after its field.
			if (f.FieldType == typeof(GameObject))
				f.SetValue(script, new GameObject(f.Name));
			else if (f.FieldType.IsSubclassOf(typeof(Component)))
				f.SetValue(script, add.MakeGenericMethod(f.FieldType).Invoke(new GameObject(f.Name), null));
		}
		return script;
	}

	static T Field<T>(object script, string name)
	{
		// Reads public fields only; for an unknown name GetField returns null and the call throws.
		return (T)script.GetType().GetField(name).GetValue(script);
	}
}
