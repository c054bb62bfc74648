// Does Unity's part for the game's scripts: builds scene 0, runs frames and turns typed lines into
// touches, button clicks and contacts. Art is blank placeholder sprites.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	/// <summary>
	/// Application.Quit from a script raises quitting, and this handler prints "quit" and ends the
	/// process, which stops the read loop. Otherwise lines are read until input ends, when ReadLine
	/// gives null.
	/// </summary>
	static void Main () {
		Application.quitting += () => {
			Console.WriteLine ("quit");
			Environment.Exit (0);
		};
		Start ();
		string line;
		while ((line = Console.ReadLine ()) != null)
			Do (line);
	}

	// Loads scene 0 and runs its first frame.
	public static void Start () {
		// Load calls Scene_0 after it removes the root objects that are not kept, so the builder
		// has to be set first. Load then gives Awake to the new scripts, and the first Frame gives
		// them Start and Update.
		Engine.Scene_0 = Build_Scene;
		Engine.Load ();
		Engine.Frame ();
	}

	// One typed line; a name with spaces goes in double quotes.
	public static void Do (string line) {
		// A quoted token yields group 1, its text without the quotes; any other run of non-spaces
		// is taken whole. So click "Audio Manager" Menu_Button_Press gives click, Audio Manager
		// and Menu_Button_Press. A blank line gives no words, FirstOrDefault returns null, and
		// case null does nothing.
		string[] words = Regex.Matches (line, "\"([^\"]*)\"|\\S+").Select (m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray ();
		try {
			switch (words.FirstOrDefault ()) {
			case null:
				break;
			case "frames":
				// A count that is not a number throws FormatException, and a missing count throws
				// IndexOutOfRangeException; both are reported below. A count of zero or less runs
				// no frames.
				for (int i = int.Parse (words[1]); i > 0; i--)
					Engine.Frame ();
				break;
			case "press":
			case "release":
				// Touch only records the current frame number, so GetMouseButtonDown or
				// GetMouseButtonUp reads true during the next Frame and false after it.
				Engine.Touch (words[0] == "press");
				break;
			case "click":
				// SendMessage uses RequireReceiver here, so a method the object lacks prints a
				// "has no receiver" line. A fourth word must name an active object; if that object
				// has no Button, null is passed.
				Find (words[1]).SendMessage (words[2], words.Length > 3 ? Find (words[3]).GetComponent<Button> () : null);
				break;
			case "collide":
				// collide passes a Collision2D that names the other object, and trigger passes the
				// other object's Collider2D, which is null if it has none.
				Contact (words, "OnCollisionEnter2D", g => new Collision2D { gameObject = g });
				break;
			case "trigger":
				Contact (words, "OnTriggerEnter2D", g => g.GetComponent<Collider2D> ());
				break;
			case "show":
				Show (Find (words[1]));
				break;
			default:
				throw new ArgumentException ("unknown command; the commands are frames N, press, release, click OBJECT METHOD [BUTTON], collide A B, trigger A B, show OBJECT");
			}
		} catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException) {
			Console.WriteLine ("can't do \"" + line + "\": " + (e is IndexOutOfRangeException ? "a name is missing" : e.Message));
		}
	}

	static GameObject Find (string name) {
		// GameObject.Find skips inactive objects, so an object under an inactive parent can't be
		// named here either.
		return GameObject.Find (name) ?? throw new ArgumentException ("no active object " + name);
	}

	// A and B touch: the message goes to each, with the other.
	static void Contact (string[] words, string message, Func<GameObject, object> other) {
		// Both names are found before either message is sent, so a bad name sends nothing. With
		// DontRequireReceiver an object without the method stays silent; for example, collide
		// Player Boundary prints nothing.
		GameObject a = Find (words[1]), b = Find (words[2]);
		a.SendMessage (message, other (b), SendMessageOptions.DontRequireReceiver);
		b.SendMessage (message, other (a), SendMessageOptions.DontRequireReceiver);
	}

	static void Show (GameObject g) {
		Console.WriteLine (g.name + (g.activeSelf ? " (active" : " (inactive") + ", tag " + g.tag + "), children: " + string.Join (", ", g.transform.Cast<Transform> ().Select (t => t.name)));
		foreach (Component c in g.GetComponents<Component> ()) {
			var values = new List<string> ();
			// The walk starts at the component's own type and stops before Component, so it lists
			// Behaviour's enabled but leaves out gameObject, transform and name. Members of the
			// most derived type come first.
			for (Type t = c.GetType (); t != typeof (Component); t = t.BaseType) {
				const BindingFlags Declared = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
				values.AddRange (t.GetFields (Declared).Select (f => f.Name + " " + Shown (f.GetValue (c))));
				values.AddRange (t.GetProperties (Declared).Select (p => p.Name + " " + Shown (p.GetValue (c))));
			}
			Console.WriteLine ("  " + c.GetType ().Name + ": " + string.Join (", ", values));
		}
	}

	static string Shown (object value) {
		// A Unity object prints as its name, or as "none" once destroyed, because its bool
		// conversion turns false. Other values use the invariant culture, so 0.5 prints as 0.5
		// whatever the locale.
		return value is UnityEngine.Object o ? (o ? o.name : "none") : value == null ? "none" : Convert.ToString (value, System.Globalization.CultureInfo.InvariantCulture);
	}

	static GameObject Child (string name, GameObject parent, string tag = "Untagged") {
		var g = new GameObject (name) { tag = tag };
		g.transform.parent = parent.transform;
		return g;
	}

	static Canvas Canvas_Object (string name, bool shown) {
		Canvas c = new GameObject (name).AddComponent<Canvas> ();
		c.enabled = shown;
		return c;
	}

	static void Label (Canvas canvas, string name, string text) {
		Child (name, canvas.gameObject).AddComponent<Text> ().text = text;
	}

	static Button Button_Object (string name, GameObject parent) {
		GameObject g = Child (name, parent);
		// The sprite is named after its button, so a sprite copied from a button to the player can
		// be checked by name, for example Character_2.
		g.AddComponent<Image> ().sprite = new Sprite { name = name };
		return g.AddComponent<Button> ();
	}

	static AudioSource Sound (string name) {
		// Sounds and its children must already exist, or Find returns null and GetComponent
		// throws. That is why Build_Scene makes them before the player.
		return GameObject.Find ("Sounds/" + name).GetComponent<AudioSource> ();
	}

	// Scene 0: what the scripts find by name or take in their fields. Every canvas stays active;
	// the hidden ones have Canvas.enabled false.
	public static void Build_Scene () {
		var manager = new GameObject ("Manager").AddComponent<Game_Manager> ();
		manager.Main_Menu = Canvas_Object ("Main_Menu", true);
		Canvas overlay = Canvas_Object ("Overlay", false);
		Label (overlay, "Text_Score", "0");
		Label (overlay, "Currency_Score", "0");
		manager.Options_Menu = Canvas_Object ("Options_Menu", false);
		Canvas characters = Canvas_Object ("Characters_Menu", false);
		// There are five character buttons, but buy buttons only for characters 2 to 5.
		for (int i = 1; i <= 5; i++)
			Button_Object ("Character_" + i, characters.gameObject);
		GameObject buy_Buttons = Child ("Buy_Buttons", characters.gameObject);
		for (int i = 2; i <= 5; i++)
			Button_Object ("Buy_Character_" + i, buy_Buttons);
		// This second label named Currency_Score is created after the one in Overlay. A bare
		// Find("Currency_Score") therefore returns the Overlay label, and only a path such as
		// Characters_Menu/Currency_Score reaches this one.
		Label (characters, "Currency_Score", "0");
		Canvas game_Over = Canvas_Object ("Game_Over", false);
		Label (game_Over, "Score_Text", "0");
		Child ("Share", game_Over.gameObject).AddComponent<FacebookShare> ();

		// The music is the Audio Manager's AudioSource; Menu_Select is kept with it.
		var audio_Manager = new GameObject ("Audio Manager");
		Audio_Manager audio = audio_Manager.AddComponent<Audio_Manager> ();
		audio.Music = audio_Manager.AddComponent<AudioSource> ();
		audio.Menu_Select = Child ("Menu_Select", audio_Manager).AddComponent<AudioSource> ();

		var sounds = new GameObject ("Sounds");
		foreach (string name in new[] { "Success_Easy", "Success_Medium", "Success_Hard", "Death", "Jump", "Land" })
			Child (name, sounds).AddComponent<AudioSource> ();
		Child ("Particle", new GameObject ("Main Camera")).AddComponent<ParticleSystem> ();
		new GameObject ("Achievement Manager").AddComponent<Achievement_Manager> ();
		new GameObject ("Highscore Manager").AddComponent<Highscore_Manager> ();

		// Prefabs sit under an inactive root, so only their copies run.
		var prefabs = new GameObject ("Prefabs");
		// Because the root is inactive, the platforms and the cloud are not active in the
		// hierarchy, so they get no Awake, Start or Update. Instantiate copies their own
		// activeSelf, which is true, so copies placed under an active parent do run.
		prefabs.SetActive (false);
		var platforms = new GameObject[3];
		// Platform_1, Platform_2 and Platform_3 score 1, 2 and 4 points.
		int[] touch_Scores = { 1, 2, 4 };
		for (int i = 0; i < 3; i++) {
			platforms[i] = Child ("Platform_" + (i + 1), prefabs, "Floor");
			platforms[i].AddComponent<SpriteRenderer> ();
			platforms[i].AddComponent<Collider2D> ();
			platforms[i].AddComponent<Floor_State> ().Touch_Score = touch_Scores[i];
		}
		// Only Platform_3 moves. Instantiate clones these field values into each copy.
		Floor_Movement moving = platforms[2].AddComponent<Floor_Movement> ();
		moving.Move_Speed = 1.2f;
		moving.Switch_Time = 1;
		moving.Direction = new Vector2 (0, 1);
		GameObject cloud = Child ("Cloud", prefabs);
		cloud.AddComponent<SpriteRenderer> ();

		var world_Shift = new GameObject ("World_Shift");
		Level_Movement level = world_Shift.AddComponent<Level_Movement> ();
		level.Spawn_Object = platforms[0];
		level.Spawn_Object2 = platforms[1];
		level.Spawn_Object3 = platforms[2];
		level.Move_Speed = 3;
		level.Spawn_Time_Min = 0.5f;
		level.Spawn_Time_Max = 1.5f;
		level.YSpawn_Min = -2;
		level.YSpawn_Max = 2;
		level.XSpawn = 10;
		level.Random_Max = 8;
		// World_Shift is inactive until the game starts, and Find can't reach inactive objects, so
		// the manager is given a direct reference to it.
		world_Shift.SetActive (false);
		manager.World_Shift = world_Shift;

		var player = new GameObject ("Player") { tag = "Player" };
		player.AddComponent<SpriteRenderer> ();
		player.AddComponent<Rigidbody2D> ();
		player.AddComponent<Collider2D> ();
		player.AddComponent<Player_Stats> ().Land = Sound ("Land");
		Touch_Boundary boundary_Check = player.AddComponent<Touch_Boundary> ();
		boundary_Check.Death = Sound ("Death");
		boundary_Check.Random_Percent_Trigger = 7;
		GameObject arrow = Child ("Arrow", player);
		arrow.AddComponent<SpriteRenderer> ();
		Launch_Rotation launch = arrow.AddComponent<Launch_Rotation> ();
		launch.rotationSpeed = 1;
		launch.minAngle = 20;
		launch.maxAngle = 80;
		launch.Launch_Power = 10;
		launch.Jump = Sound ("Jump");
		manager.Sprite_Object = player;

		var boundary = new GameObject ("Boundary") { tag = "Boundary" };
		boundary.AddComponent<Collider2D> ();
		// The boundary has the tag Boundary, not Floor, and sits below the spawn band, whose y
		// runs from -2 to 2.
		boundary.transform.position = new Vector3 (0, -6, 0);

		var background = new GameObject ("Background");
		background.transform.position = new Vector3 (0, 0, 10);
		background.AddComponent<SpriteRenderer> ();
		background.AddComponent<Alpha> ().Alpha_Variable = 0.5f;
		Background_Shift shift = background.AddComponent<Background_Shift> ();
		shift.Move_Speed = 0.6f;
		shift.Destroy_X = -20;
		shift.XSpawn = 20;
		shift.ZSpawn = 10;

		Level_Change clouds = new GameObject ("Clouds").AddComponent<Level_Change> ();
		clouds.Spawn_Object = cloud;
		clouds.Move_Speed = 1.2f;
		clouds.Spawn_Time = 2;
		clouds.XSpawn = 12;
		clouds.YSpawn = 4;
	}
}
