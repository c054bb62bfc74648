// Stand-in for the rest of the Unity engine that src/ calls: math, time, touches, saved settings,
// the application, Social, sounds, sprites, 2D bodies and the UI. Sounds, particles and opened URLs
// are printed; saved settings go to a plain text file in the working directory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public struct Vector2 {

		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }

		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", x, y); }
	}

	public struct Vector3 {

		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 left { get { return new Vector3 (-1, 0, 0); } }
		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }

		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public struct Quaternion {

		public float x, y, z, w;

		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }

		// Turns angle degrees about axis (a unit vector).
		public static Quaternion AngleAxis (float angle, Vector3 axis) {
			double half = angle * Math.PI / 360;
			float s = (float)Math.Sin (half);
			return new Quaternion { x = axis.x * s, y = axis.y * s, z = axis.z * s, w = (float)Math.Cos (half) };
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			// v + 2w(u x v) + 2u x (u x v), with u the vector part
			var u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = Cross (u, v) * 2;
			return v + t * q.w + Cross (u, t);
		}

		static Vector3 Cross (Vector3 a, Vector3 b) {
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", x, y, z, w); }
	}

	public struct Color {

		public float r, g, b, a;

		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "RGBA({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r, g, b, a); }
	}

	public static class Mathf {

		// t goes 0 to length and back.
		public static float PingPong (float t, float length) {
			return length - Math.Abs (t % (2 * length) - length);
		}

		// Lerps by the shortest way round.
		public static float LerpAngle (float a, float b, float t) {
			float delta = ((b - a) % 360 + 360) % 360;
			if (delta > 180)
				delta -= 360;
			return a + delta * Math.Clamp (t, 0, 1);
		}
	}

	public static class Random {

		static readonly System.Random generator = new System.Random ();

		// max is left out
		public static int Range (int min, int max) {
			return min < max ? generator.Next (min, max) : min;
		}

		// both ends in
		public static float Range (float min, float max) {
			return min + (max - min) * generator.Next (0x1000001) / 0x1000000;
		}
	}

	public static class Time {
		/// <summary>
		/// The step is fixed at 1/60 s, so 60 frames make one second; Unity measures each frame's
		/// real duration.
		/// </summary>
		public static float deltaTime { get { return 1f / 60; } }
		public static float time { get; internal set; }
	}

	// The touch; each is true in the one frame after it goes down or up.
	public static class Input {

		internal static int frame, down_Frame = -1, up_Frame = -1;

		/// <summary>
		/// The button argument is ignored, so every button reads the same touch, unlike Unity,
		/// which keeps buttons 0, 1 and 2 apart.
		/// </summary>
		public static bool GetMouseButtonDown (int button) { return frame == down_Frame; }
		public static bool GetMouseButtonUp (int button) { return frame == up_Frame; }
	}

	// A missing key reads 0 or "".
	public static class PlayerPrefs {

		const string File_Name = "PlayerPrefs.txt";
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values {
			get {
				if (values == null)
					values = File.Exists (File_Name) ? File.ReadAllLines (File_Name).Select (l => l.Split ('\t')).ToDictionary (p => p[0], p => p[1]) : new Dictionary<string, string> ();
				return values;
			}
		}

		public static int GetInt (string key) {
			return int.TryParse (GetString (key), out int value) ? value : 0;
		}

		public static string GetString (string key) {
			return Values.TryGetValue (key, out string value) ? value : "";
		}

		public static void SetInt (string key, int value) {
			SetString (key, value.ToString ());
		}

		public static void SetString (string key, string value) {
			Values[key] = value;
			// Every change rewrites the file at once, whereas Unity writes PlayerPrefs on quit or
			// on Save.
			Save ();
		}

		public static void DeleteAll () {
			Values.Clear ();
			Save ();
		}

		static void Save () {
			File.WriteAllLines (File_Name, Values.Select (p => p.Key + "\t" + p.Value));
		}
	}

	public static class Application {

		public static event Action quitting;

		// The load happens at the end of the frame; there is only scene 0.
		public static void LoadLevel (int index) {
			Engine.Load_Pending = true;
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("open " + url);
		}

		public static void Quit () {
			quitting?.Invoke ();
		}
	}

	// Keeps each achievement's progress and each board's best score, as the service would.
	public static class Social {

		internal static readonly Dictionary<string, double> Progress = new Dictionary<string, double> ();
		internal static readonly Dictionary<string, long> Best = new Dictionary<string, long> ();

		public static void ReportProgress (string achievementID, double progress, Action<bool> callback) {
			Console.WriteLine ("achievement " + achievementID + " " + progress + "%");
			Progress[achievementID] = progress;
			callback (true);
		}

		public static void ReportScore (long score, string board, Action<bool> callback) {
			Console.WriteLine ("score " + score + " to " + board);
			Best[board] = Math.Max (score, Best.GetValueOrDefault (board));
			callback (true);
		}
	}

	public class AudioSource : Behaviour {

		public bool mute;

		public void Play () {
			Console.WriteLine ("sound " + name + (mute ? " (muted)" : ""));
		}
	}

	public class ParticleSystem : Component {

		public int maxParticles;

		public void Play () {
			Console.WriteLine ("particles " + maxParticles);
		}
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Behaviour {
		public Sprite sprite;
		public Color color = new Color { r = 1, g = 1, b = 1, a = 1 };
	}

	public class Animator : Behaviour { }

	public enum ForceMode2D { Impulse }

	// Mass 1: an impulse adds to the velocity.
	public class Rigidbody2D : Component {

		public Vector2 velocity;

		public void AddForce (Vector2 force, ForceMode2D mode) {
			velocity = velocity + force;
		}
	}

	public class Collider2D : Behaviour { }

	public class Collision2D {
		public GameObject gameObject { get; set; }
	}

	public class Canvas : Behaviour { }
}

namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text = "";
	}

	public class Image : Behaviour {
		public Sprite sprite;
	}

	public class Button : Behaviour {
		public Image image { get { return GetComponent<Image> (); } }
	}
}
