/*
 * xUnit tests drive the game as a player would, sending lines through Program.Do and frames
 * through Engine.Frame. They check the captured console output, the state of objects found by
 * name, and PlayerPrefs. xUnit makes a new instance for each test: the constructor redirects
 * Console.Out, empties saved settings and reloads scene 0, and Dispose puts the console back. The
 * Platform helper starts a run and steps frames until a spawned platform copy is live. Engine,
 * Input, Time and Social are static, so frame counts, time and the reported scores and progress
 * carry over from one test to the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The tests share the engine's state, so they run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts from cleared saved settings and a freshly loaded scene 0, and types the
// example's lines.
public class Jobs : IDisposable {

	/// <summary>
	/// Type clears this buffer before each batch, so a call returns only what its own lines
	/// printed.
	/// </summary>
	readonly StringWriter output = new StringWriter ();
	readonly TextWriter console = Console.Out;

	public Jobs () {
		Console.SetOut (output);
		// DeleteAll rewrites PlayerPrefs.txt in the working directory, so each test starts from an
		// empty settings file.
		PlayerPrefs.DeleteAll ();
		// The reload removes the previous test's unkept root objects; objects kept by
		// DontDestroyOnLoad stay.
		Program.Start ();
	}

	public void Dispose () {
		Console.SetOut (console);
	}

	// Types the lines and returns what they printed.
	string Type (params string[] lines) {
		output.GetStringBuilder ().Clear ();
		foreach (string line in lines)
			Program.Do (line);
		return output.ToString ();
	}

	static T Get<T> (string name) {
		// A missing or inactive object makes Find return null, and the test then fails with a
		// NullReferenceException.
		return GameObject.Find (name).GetComponent<T> ();
	}

	// Starts the run and waits until a copy of Platform_N has spawned and started.
	string Platform (int n) {
		string name = "World_Shift/Platform_" + n + "(Clone)";
		Type ("click Manager Start_Game");
		for (int frame = 0; GameObject.Find (name) == null; frame++) {
			Assert.True (frame < 10000, "no " + name);
			Engine.Frame ();
		}
		// Instantiate gives the copy only Awake; this extra frame runs its Start and first Update.
		Engine.Frame ();
		return name;
	}

	static void Near (Vector3 expected, Vector3 actual) {
		Assert.Equal (expected.x, actual.x, 3);
		Assert.Equal (expected.y, actual.y, 3);
		Assert.Equal (expected.z, actual.z, 3);
	}

	static AudioSource[] Sounds () {
		return GameObject.Find ("Sounds").GetComponentsInChildren<AudioSource> ();
	}

	[Fact]
	public void Start_Game_Shows_The_Overlay_And_Spawns_Platforms () {
		Type ("click Manager Start_Game", "frames 100");
		Assert.False (Get<Canvas> ("Main_Menu").enabled);
		Assert.True (Get<Canvas> ("Overlay").enabled);
		// World_Shift is active once the game starts, so Find reaches it; the assertion only needs
		// one spawned child.
		Assert.NotEmpty (GameObject.Find ("World_Shift").transform.Cast<Transform> ());
	}

	[Fact]
	public void The_Menus_Switch_Canvases () {
		Type ("click Manager Options_Open");
		Assert.True (Get<Canvas> ("Options_Menu").enabled);
		Assert.False (Get<Canvas> ("Main_Menu").enabled);
		Type ("click Manager Back_Menu", "click Manager Characters_Open");
		Assert.False (Get<Canvas> ("Options_Menu").enabled);
		Assert.True (Get<Canvas> ("Characters_Menu").enabled);
		Type ("click Manager Back_Menu");
		Assert.False (Get<Canvas> ("Characters_Menu").enabled);
		Assert.True (Get<Canvas> ("Main_Menu").enabled);
	}

	[Fact]
	public void Dying_At_The_Boundary_Ends_The_Run () {
		// With -1 the test expects the interstitial on death, and with 9 below it expects none.
		Get<Touch_Boundary> ("Player").Random_Percent_Trigger = -1;
		// Landing on Platform_1 scores 1, and touching the boundary then reports that 1 to the
		// board.
		string said = Type ("collide Player " + Platform (1), "frames 1", "trigger Player Boundary");
		Assert.Contains ("sound Death", said);
		Assert.True (Get<Canvas> ("Game_Over").enabled);
		Assert.Contains ("score 1 to " + ConstantsClass.leaderboard_best_scores, said);
		Assert.Contains ("ad: interstitial", said);
	}

	[Fact]
	public void The_Ad_Follows_The_Draw_And_Only_The_Boundary_Ends_The_Run () {
		Get<Touch_Boundary> ("Player").Random_Percent_Trigger = 9;
		Assert.DoesNotContain ("ad:", Type ("trigger Player Boundary"));
		Type ("click Manager Back_Menu");
		// A trigger with a platform prints nothing and leaves Game_Over hidden; only the boundary
		// ends the run.
		Assert.Equal ("", Type ("trigger Player " + Platform (1)));
		Assert.False (Get<Canvas> ("Game_Over").enabled);
	}

	[Fact]
	public void Playing_Again_Reloads_The_Scene_And_Keeps_The_Music () {
		AudioSource music = Get<AudioSource> ("Audio Manager");
		// Game_Over_Back only marks a load for the end of the frame; the first of the two frames
		// performs it, and the second runs the new scene's Start.
		Type ("collide Player " + Platform (1), "click Manager Toggle_Sound", "trigger Player Boundary", "click Manager Game_Over_Back", "frames 2");
		Assert.True (Get<Canvas> ("Main_Menu").enabled);
		Assert.False (Get<Canvas> ("Game_Over").enabled);
		Assert.Equal ("0", Get<Text> ("Overlay/Text_Score").text);
		Assert.True (music);
		Assert.Same (music, Get<AudioSource> ("Audio Manager"));
		// The muted sound setting, saved in PlayerPrefs, is applied again to the reloaded Sounds.
		Assert.All (Sounds (), s => Assert.True (s.mute));
		// The scene's own copy is gone, so the name finds only the kept one.
		music.gameObject.name = "Kept";
		// The kept object survives into later tests, so its name is restored even if the assertion
		// fails.
		try {
			Assert.Null (GameObject.Find ("Audio Manager"));
		} finally {
			music.gameObject.name = "Audio Manager";
		}
	}

	[Fact]
	public void Music_Toggles_And_Reports_Its_Achievement_Once () {
		string said = Type ("click Manager Toggle_Music");
		Assert.True (Get<AudioSource> ("Audio Manager").mute);
		Assert.Equal (1, PlayerPrefs.GetInt ("T_Music"));
		said += Type ("click Manager Toggle_Music");
		Assert.False (Get<AudioSource> ("Audio Manager").mute);
		Assert.Equal (0, PlayerPrefs.GetInt ("T_Music"));
		said += Type ("click Manager Toggle_Music");
		// Three toggles go off, on, off, but the achievement id must appear only once in the
		// combined output.
		Assert.Single (Regex.Matches (said, ConstantsClass.achievement_this_music_sucks));
	}

	[Fact]
	public void Sound_Toggles_Every_Source_Under_Sounds () {
		Type ("click Manager Toggle_Sound");
		Assert.All (Sounds (), s => Assert.True (s.mute));
		Assert.Equal (1, PlayerPrefs.GetInt ("T_Sound"));
		Type ("click Manager Toggle_Sound");
		Assert.All (Sounds (), s => Assert.False (s.mute));
		Assert.Equal (0, PlayerPrefs.GetInt ("T_Sound"));
	}

	[Fact]
	public void One_Touch_Controls_Launch_On_Press () {
		Type ("click Manager Toggle_Finger_Type");
		Assert.False (Get<Game_Manager> ("Manager").isFingerUp);
		Assert.Equal (1, PlayerPrefs.GetInt ("T_Finger_Type"));
		// The collide grounds the player, and in this mode a press alone launches.
		Assert.Contains ("sound Jump", Type ("collide Player " + Platform (1), "press", "frames 1"));
		Type ("click Manager Toggle_Finger_Type");
		Assert.True (Get<Game_Manager> ("Manager").isFingerUp);
		Assert.Equal (0, PlayerPrefs.GetInt ("T_Finger_Type"));
	}

	[Fact]
	public void Saved_Settings_Are_Applied_At_Start () {
		// The settings are written before Start so the reloaded scene reads them as it starts.
		PlayerPrefs.SetInt ("T_Music", 1);
		PlayerPrefs.SetInt ("T_Sound", 1);
		PlayerPrefs.SetInt ("T_Finger_Type", 1);
		PlayerPrefs.SetInt ("Buy_Character_3", 1);
		PlayerPrefs.SetString ("Selected_Character", "Character_4");
		Program.Start ();
		Assert.True (Get<AudioSource> ("Audio Manager").mute);
		Assert.All (Sounds (), s => Assert.True (s.mute));
		Assert.False (Get<Game_Manager> ("Manager").isFingerUp);
		// A bought character's buy button is not found, whether it was removed or deactivated.
		Assert.Null (GameObject.Find ("Characters_Menu/Buy_Buttons/Buy_Character_3"));
		Assert.NotNull (GameObject.Find ("Characters_Menu/Buy_Buttons/Buy_Character_2"));
		// Character_4's button carries a sprite named Character_4, which the player takes on.
		Assert.Equal ("Character_4", Get<SpriteRenderer> ("Player").sprite.name);
	}

	[Fact]
	public void An_Unknown_Saved_Character_Falls_Back_To_The_First () {
		PlayerPrefs.SetString ("Selected_Character", "Character_9");
		Program.Start ();
		Assert.Equal ("Character_1", Get<SpriteRenderer> ("Player").sprite.name);
	}

	[Fact]
	public void Choosing_A_Character_Dresses_The_Player_And_Is_Saved () {
		Type ("click Manager Select_Character Characters_Menu/Character_2");
		Assert.Equal ("Character_2", Get<SpriteRenderer> ("Player").sprite.name);
		Assert.Equal ("Character_2", PlayerPrefs.GetString ("Selected_Character"));
	}

	[Fact]
	public void Buying_A_Character_Costs_Ten_Coins () {
		// Exactly ten coins: the purchase leaves 0.
		PlayerPrefs.SetInt ("Currency_HScore", 10);
		string said = Type ("click Manager Buy_Character Characters_Menu/Buy_Buttons/Buy_Character_2");
		Assert.Equal (0, PlayerPrefs.GetInt ("Currency_HScore"));
		Assert.Contains ("sound Success_Hard", said);
		Assert.Contains ("particles 50", said);
		Assert.Contains ("achievement CgkIpr_v3ZkVEAIQCA", said);
		Assert.Null (GameObject.Find ("Characters_Menu/Buy_Buttons/Buy_Character_2"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Buy_Character_2"));
	}

	[Fact]
	public void Buying_With_Fewer_Than_Ten_Coins_Only_Plays_Death () {
		PlayerPrefs.SetInt ("Currency_HScore", 9);
		// Trim drops the newline, so "sound Death" must be the whole output.
		Assert.Equal ("sound Death", Type ("click Manager Buy_Character Characters_Menu/Buy_Buttons/Buy_Character_3").Trim ());
		Assert.Equal (9, PlayerPrefs.GetInt ("Currency_HScore"));
		Assert.NotNull (GameObject.Find ("Characters_Menu/Buy_Buttons/Buy_Character_3"));
	}

	[Fact]
	public void The_Leaderboard_Shows_The_Best_Reported_Score () {
		// Platform_3 scores 4, and Social.Best keeps the maximum across every test in the run, so
		// the best is at least 4, not exactly 4.
		Type ("collide Player " + Platform (3), "frames 1", "trigger Player Boundary");
		Match best = Regex.Match (Type ("click Manager Show_LeaderBoard"), "leaderboard " + ConstantsClass.leaderboard_best_scores + ": best (\\d+)");
		Assert.True (best.Success);
		Assert.True (int.Parse (best.Groups[1].Value) >= 4);
	}

	[Fact]
	public void The_Achievements_List_Holds_What_Was_Reported () {
		// The .* admits achievements reported earlier, since Social.Progress is never cleared.
		Assert.Matches ("achievements: .*" + ConstantsClass.achievement_this_music_sucks, Type ("click Manager Toggle_Music", "click Manager Show_Achievements"));
	}

	[Fact]
	public void Close_Game_Quits () {
		bool quit = false;
		Action quitting = () => quit = true;
		// Main is not run by the tests, so its exiting handler is never registered; this handler
		// only records the call and is removed afterwards.
		Application.quitting += quitting;
		Type ("click Manager Close_Game");
		Application.quitting -= quitting;
		Assert.True (quit);
	}

	[Fact]
	public void The_Audio_Manager_Clicks_And_Flips_Its_Flags () {
		Audio_Manager audio = Get<Audio_Manager> ("Audio Manager");
		// The starting flags may come from settings, so each is compared against its own inverse.
		bool sound = audio.isPlayingSound, music = audio.isPlayingMusic;
		Assert.Contains ("sound Menu_Select", Type ("click \"Audio Manager\" Menu_Button_Press"));
		Type ("click \"Audio Manager\" Toggle_Sound", "click \"Audio Manager\" Toggle_Music");
		Assert.Equal (!sound, audio.isPlayingSound);
		Assert.Equal (!music, audio.isPlayingMusic);
	}

	[Fact]
	public void The_Level_Scrolls_And_Spawns_Random_Platforms () {
		Type ("click Manager Start_Game");
		Transform world = GameObject.Find ("World_Shift").transform;
		Level_Movement level = world.GetComponent<Level_Movement> ();
		Transform first = null;
		int spawned = 0, since = 0;
		for (int frame = 0; spawned < 5; frame++) {
			Assert.True (frame < 1000);
			float x = world.position.x;
			Transform[] before = world.Cast<Transform> ().ToArray ();
			Engine.Frame ();
			since++;
			// The world shifts by 3 × 1/60 = 0.05 each frame.
			Assert.Equal (x - level.Move_Speed * Time.deltaTime, world.position.x, 4);
			foreach (Transform p in world.Cast<Transform> ().Except (before)) {
				// New copies are parented to the moved world, yet their world x is still XSpawn,
				// which is 10.
				Assert.Equal (level.XSpawn, p.position.x, 3);
				Assert.InRange (p.position.y, level.YSpawn_Min, level.YSpawn_Max);
				Assert.Matches ("^Platform_[123]\\(Clone\\)$", p.name);
				if (spawned++ == 0) {
					first = p;
					since = 0;
				}
			}
		}
		// The first copy travels with the world: for example, after 30 more frames it sits at 10 -
		// 0.05 × 30 = 8.5.
		Assert.Equal (level.XSpawn - level.Move_Speed * Time.deltaTime * since, first.position.x, 3);
	}

	[Fact]
	public void The_Spawner_Moves_And_Spawns_At_Fixed_Intervals () {
		Transform clouds = GameObject.Find ("Clouds").transform;
		Level_Change change = clouds.GetComponent<Level_Change> ();
		float x = clouds.position.x;
		var spawns = new List<int> ();
		// Counting from 1 means that after frame n the spawner has moved 1.2/60 × n = 0.02n to the
		// left.
		for (int frame = 1; spawns.Count < 2; frame++) {
			Assert.True (frame < 400);
			Transform[] before = clouds.Cast<Transform> ().ToArray ();
			Engine.Frame ();
			Assert.Equal (x - change.Move_Speed * Time.deltaTime * frame, clouds.position.x, 3);
			foreach (Transform cloud in clouds.Cast<Transform> ().Except (before)) {
				Near (new Vector3 (change.XSpawn, change.YSpawn, 1), cloud.position);
				spawns.Add (frame);
			}
		}
		// A Spawn_Time of 2 s at the fixed 60 frames a second is 120 frames; the range allows a
		// frame either way.
		Assert.InRange (spawns[1] - spawns[0], 119, 122);
	}

	[Fact]
	public void The_Background_Scrolls_And_Returns_To_Its_Spawn_Point () {
		Transform background = GameObject.Find ("Background").transform;
		Background_Shift shift = background.GetComponent<Background_Shift> ();
		float x = background.position.x;
		Type ("frames 1");
		Assert.Equal (x - shift.Move_Speed * Time.deltaTime, background.position.x, 4);
		// The background starts half a frame's step (0.005) right of Destroy_X = -20; one step of
		// 0.01 takes it past, and it then jumps to (XSpawn, YSpawn, ZSpawn).
		background.position = new Vector3 (shift.Destroy_X + shift.Move_Speed * Time.deltaTime / 2, 0, 10);
		Type ("frames 1");
		Near (new Vector3 (shift.XSpawn, shift.YSpawn, shift.ZSpawn), background.position);
	}

	[Fact]
	public void A_Moving_Platform_Reverses_Every_Switch_Time () {
		Transform platform = GameObject.Find (Platform (3)).transform;
		Floor_Movement moving = platform.GetComponent<Floor_Movement> ();
		float y = platform.position.y, speed = moving.Move_Speed;
		// 58 frames, just short of the one-second Switch_Time, raise the platform by 58 × 1.2/60 =
		// 1.16.
		Type ("frames 58");
		float top = platform.position.y;
		Assert.Equal (y + 58 * speed * Time.deltaTime, top, 3);
		// Ten more frames pass 60, so Move_Speed has flipped sign and the platform has started
		// down.
		Type ("frames 10");
		Assert.Equal (-speed, moving.Move_Speed);
		Assert.True (platform.position.y < top);
	}

	[Fact]
	public void The_Background_Is_See_Through () {
		Assert.Equal (Get<Alpha> ("Background").Alpha_Variable, Get<SpriteRenderer> ("Background").color.a);
	}

	[Fact]
	public void The_Arrow_Swings_And_A_Release_Launches_Along_It () {
		Transform arrow = GameObject.Find ("Player/Arrow").transform;
		Launch_Rotation launch = arrow.GetComponent<Launch_Rotation> ();
		string platform = Platform (1);
		for (int i = 0; i < 60; i++) {
			Type ("frames 1");
			// The swing stays between 20 and 80 degrees, with 0.01 allowed for float error, and
			// the arrow stays hidden while there is no press.
			Assert.InRange (arrow.eulerAngles.z, launch.minAngle - 0.01f, launch.maxAngle + 0.01f);
			Assert.False (arrow.GetComponent<SpriteRenderer> ().enabled);
		}
		Type ("collide Player " + platform, "press", "frames 1");
		Assert.True (arrow.GetComponent<SpriteRenderer> ().enabled);
		// A press only shows the arrow; nothing moves the body until the release.
		Assert.Equal (0, Get<Rigidbody2D> ("Player").velocity.x);
		string said = Type ("release", "frames 1");
		double angle = arrow.eulerAngles.z * Math.PI / 180;
		Vector2 velocity = Get<Rigidbody2D> ("Player").velocity;
		// The stub adds an impulse straight to velocity (mass 1, starting from rest), so velocity
		// is (cos a, sin a) × 10 at the arrow's angle.
		Assert.Equal (Math.Cos (angle) * launch.Launch_Power, velocity.x, 3);
		Assert.Equal (Math.Sin (angle) * launch.Launch_Power, velocity.y, 3);
		Assert.Contains ("sound Jump", said);
		Assert.False (Get<Player_Stats> ("Player").Grounded);
		// no launch in the air
		Assert.DoesNotContain ("sound Jump", Type ("press", "frames 1", "release", "frames 1"));
		// The stub has no gravity, so the launch velocity is left unchanged when no second launch
		// happens.
		Assert.Equal (velocity, Get<Rigidbody2D> ("Player").velocity);
		Assert.False (arrow.GetComponent<SpriteRenderer> ().enabled);
	}

	[Fact]
	public void Landing_On_A_Floor_Grounds_The_Player () {
		// The boundary isn't a floor, so touching it neither grounds the player nor prints
		// anything.
		Assert.Equal ("", Type ("collide Player Boundary"));
		Assert.False (Get<Player_Stats> ("Player").Grounded);
		Assert.Contains ("sound Land", Type ("collide Player " + Platform (2)));
		Assert.True (Get<Player_Stats> ("Player").Grounded);
	}

	[Fact]
	public void A_Platform_Scores_Once_And_Goes_Off_Screen () {
		string platform = Platform (3);
		string said = Type ("collide Player " + platform);
		Assert.Equal ("4", Get<Text> ("Overlay/Text_Score").text);
		Assert.Contains ("sound Success_Hard", said);
		Assert.Contains ("particles 20", said);
		Assert.Contains ("achievement " + ConstantsClass.achievement_leap_of_faith, said);
		// Of the three platforms only the 4-point one pays a coin, as the next test checks for the
		// other two.
		Assert.Equal (1, PlayerPrefs.GetInt ("Currency_HScore"));
		Assert.DoesNotContain ("particles", Type ("collide Player " + platform));
		Assert.Equal ("4", Get<Text> ("Overlay/Text_Score").text);
		GameObject g = GameObject.Find (platform);
		float x = 0;
		// The loop stops once g reads false, that is, once the copy is destroyed; x holds its last
		// position before that frame.
		for (int i = 0; i < 1000 && g; i++) {
			x = g.transform.position.x;
			Engine.Frame ();
		}
		Assert.False (g);
		// Frames move the platform 0.05 apart, and the window from -5 to -4.94 allows for about
		// one such step before removal.
		Assert.InRange (x, -5f, -4.94f);
	}

	[Fact]
	public void Smaller_Platforms_Give_Their_Own_Feedback_And_No_Coin () {
		string said = Type ("collide Player " + Platform (1));
		said += Type ("collide Player " + Platform (2));
		Assert.Contains ("sound Success_Easy", said);
		Assert.Contains ("particles 5", said);
		Assert.Contains ("sound Success_Medium", said);
		Assert.Contains ("particles 10", said);
		// 1 from Platform_1 plus 2 from Platform_2.
		Assert.Equal ("3", Get<Text> ("Overlay/Text_Score").text);
		Assert.Equal (0, PlayerPrefs.GetInt ("Currency_HScore"));
	}

	[Fact]
	public void Score_Achievements_Come_At_Their_Thresholds () {
		string[] thresholds = { "CgkIpr_v3ZkVEAIQCQ", "CgkIpr_v3ZkVEAIQCg", ConstantsClass.achievement_fiddy, ConstantsClass.achievement_one_hunner, ConstantsClass.achievement_i_keep_it_like_the_romans };
		string platform = Platform (1);
		// 8 + 1 = 9 stays below every threshold, while 298 + 2 = 300 reaches all five.
		Get<Level_Movement> ("World_Shift").Game_Score = 8;
		string said = Type ("collide Player " + platform);
		Assert.All (thresholds, id => Assert.DoesNotContain (id, said));
		platform = Platform (2);
		Get<Level_Movement> ("World_Shift").Game_Score = 298;
		said = Type ("collide Player " + platform);
		Assert.All (thresholds, id => Assert.Contains (id, said));
	}

	[Fact]
	public void The_Touch_Count_Achievement_Comes_From_The_Fifth_Scoring_Touch () {
		string check = "click \"Achievement Manager\" Check_Achievement";
		string said = Type (check, check, check);
		said += Type ("collide Player " + Platform (1));
		Assert.DoesNotContain ("CgkIpr_v3ZkVEAIQBw", said);
		// Three direct checks and a scoring touch don't report it, but the next check does and the
		// one after repeats it.
		Assert.Contains ("CgkIpr_v3ZkVEAIQBw", Type (check));
		Assert.Contains ("CgkIpr_v3ZkVEAIQBw", Type (check));
	}

	[Fact]
	public void Scores_And_Coins_Are_Shown_And_The_Round_Best_Kept () {
		PlayerPrefs.SetInt ("Currency_HScore", 3);
		// Platform_2 scores 2 and pays no coin, so both coin labels show the saved 3; the frame
		// lets the labels update.
		Type ("collide Player " + Platform (2), "frames 1");
		Assert.Equal ("3", Get<Text> ("Overlay/Currency_Score").text);
		Assert.Equal ("3", Get<Text> ("Characters_Menu/Currency_Score").text);
		Assert.Equal ("2", Get<Text> ("Game_Over/Score_Text").text);
		Assert.Equal (2, PlayerPrefs.GetInt ("HScore"));
		Type ("click Manager Game_Over_Back", "frames 1");
		// After Game_Over_Back and a frame, the round best is back at 0.
		Assert.Equal (0, PlayerPrefs.GetInt ("HScore"));
	}

	[Fact]
	public void Sharing_Opens_The_Feed_Dialog_With_The_Score () {
		FacebookShare share = Get<FacebookShare> ("Game_Over/Share");
		string said = Type ("collide Player " + Platform (2), "frames 2", "click Game_Over/Share FBShare");
		// The spaces in the name, the caption and the description must arrive as %20, and the
		// caption carries the score 2.
		Assert.Contains ("open https://www.facebook.com/dialog/feed?app_id=" + share.AppID + "&link=" + share.Link + "&picture=" + share.Picture
			+ "&name=" + share.Name.Replace (" ", "%20") + "&caption=I%20just%20scored%202,%20think%20you%20can%20beat%20it?&description="
			+ share.Description.Replace (" ", "%20"), said);
	}
}
