using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using UnityEngine.UI;
using System;

/// <summary>
/// Menu navigation, saved settings, character choice and purchase. In PlayerPrefs, 1 means muted
/// for T_Music and T_Sound, and 0 means hold-release for T_Finger_Type.
/// </summary>
public class Game_Manager : MonoBehaviour {

	/// <summary>
	/// true launches on release, false on press; Launch_Rotation reads this.
	/// </summary>
	public bool isFingerUp;

	public Canvas Main_Menu;
	public Canvas Options_Menu;
	public GameObject World_Shift;
	public GameObject Sprite_Object;

	private Canvas Overlay;
	private Canvas Options;
	private Canvas Characters;
	private Canvas Game_Over;

	private bool Ach1;

	// Use this for initialization
	void Start () {

		// Find only sees active objects, so these canvases stay active and are shown or hidden
		// through Canvas.enabled.
		Overlay = GameObject.Find ("Overlay").GetComponent<Canvas> ();			// declaring all the canvas to a variable
		Options = GameObject.Find ("Options_Menu").GetComponent<Canvas> ();
		Characters = GameObject.Find ("Characters_Menu").GetComponent<Canvas> ();
		Game_Over = GameObject.Find ("Game_Over").GetComponent<Canvas> ();
		isFingerUp = true;

		// Missing keys read as 0, so a first run starts with music and sound on and hold-release
		// controls.
		Reset_Variables();

		Ach1 = false;
	}

	public void Start_Game()
	{
	Main_Menu.enabled = false;								// disable the main menu and enable the Overlay Canvas
	Overlay.enabled = true;

	World_Shift.SetActive (true);							// Set the World_Shift Game Object to active
	}

	public void Options_Open()
	{
	Options.enabled = true;									// Enable the Options Canvas and disable the Main Menu Canvas
	Main_Menu.enabled = false;
	}

	public void Characters_Open()
	{
	Characters.enabled = true;								// Enable the Characters Canvas and disable the Main Menu Canvas
	Main_Menu.enabled = false;
	}

	public void Back_Menu()									// Disables all other Canvas Except the Main_Menu Canvas
	{
	Options.enabled = false;
	Characters.enabled = false;
	Game_Over.enabled = false;
	Main_Menu.enabled = true;
	}


	public void Game_Over_Open()
	{
		Game_Over.enabled = true;
	}

	public void Game_Over_Back()	
	{
		// Start in the reloaded scene calls Reset_Variables again.
		Application.LoadLevel (0);
		Reset_Variables();
	}

	public void Toggle_Music()
	{
		AudioSource Music = GameObject.Find ("Audio Manager").GetComponent <AudioSource>();

		if (Music.mute == false) 								// Toggles the Background Music
		{
			Music.mute = true;
			PlayerPrefs.SetInt ("T_Music", 1);							// Set that the Music is now off for future references
			// Ach1 is only cleared when the scene reloads, so this reports at most once per scene
			// load.
			if (!Ach1)
			{
				Social.ReportProgress (ConstantsClass.achievement_this_music_sucks, 100.0f, (bool success) => {
				});
				Ach1 = true;
			}
		} 
		else 
		{
			Music.mute = false;
			PlayerPrefs.SetInt ("T_Music", 0);							// Set that the Music is now on for future references
		}

	}

	public void Toggle_Sound()
	{

		AudioSource[] Sounds = GameObject.Find ("Sounds").GetComponentsInChildren <AudioSource> ();

		// Each source flips on its own and T_Sound ends up matching the last one; this stays in
		// step only while all sources share one mute state, as Reset_Variables sets.
		foreach (AudioSource s in Sounds) 					// Takes all the Sounds Objects as an array and toggles them
		{
			if (s.mute == false) {
				s.mute = true;
				PlayerPrefs.SetInt ("T_Sound", 1);							// Set that the Sound is now off for future references
			} else {
				s.mute = false;
				PlayerPrefs.SetInt ("T_Sound", 0);							// Set that the Sound is now on for future references
			}
		}



	}

	public void Toggle_Finger_Type()
	{

		if (!isFingerUp) 				// Toggles the Controls
		{
			isFingerUp = true;
			PlayerPrefs.SetInt ("T_Finger_Type", 0);								// Set that the controls is now the first one "Hold-Release" for future references
		} 
		else 
		{
			isFingerUp = false;
			PlayerPrefs.SetInt ("T_Finger_Type", 1);							    // Set that the controls is now the second one "One-Touch" for future references
		}
	}

	public void Reset_Variables()			// Called when the player is Dead, resets all previously saved variables
	{
		Audio_Manager AM = GameObject.Find ("Audio Manager").GetComponent <Audio_Manager>();
		AudioSource[] Sounds = GameObject.Find ("Sounds").GetComponentsInChildren <AudioSource> ();

		if (PlayerPrefs.GetInt ("T_Music") == 1) 				// Checks whether the Music is on/off then toggle it based on the choice
		{
			AM.Music.mute = true;
		} 
		else 
		{
			AM.Music.mute = false;
		}	

		if (PlayerPrefs.GetInt ("T_Sound") == 1) 				// Checks whether the Sound is on/off then toggle it based on the choice
		{
			foreach (AudioSource a in Sounds) 
			{
				a.mute = true;
			}
		} 
		else 
		{
			foreach (AudioSource a in Sounds) 
			{
				a.mute = false;
			}
		}

		// Any value other than 0 selects one-touch.
		if (PlayerPrefs.GetInt ("T_Finger_Type") == 0) 			// Checks whether the Control is either first or second choice
		{
			isFingerUp = true;
		} 
		else 
		{
			isFingerUp = false;
		}

		// The list holds Buy_Buttons itself plus its active descendants; each one is hidden when a
		// PlayerPrefs key with its own name holds 1.
		Transform[] Transforms = GameObject.Find ("Characters_Menu/Buy_Buttons").GetComponentsInChildren<Transform>();

		foreach (Transform t in Transforms)						// Takes every Transform called in the GameObject as an array
		{
			if (PlayerPrefs.GetInt(t.name) == 1)			// Check whether the Transform Object is bought or not
			{
				t.gameObject.SetActive (false);			// Disables the Transform Object if its already defined as bought
			}
			else
			{
				t.gameObject.SetActive (true);			// Enables the Transform Object if no definition was found
			}
		}

		Button Button_Object;

		// Values must match the button names Character_1 to Character_5 that Select_Character
		// stores; an empty or unknown value falls back to Character_1.
		if (PlayerPrefs.GetString ("Selected_Character") == "Character_1") 			// Checks which Character is selected then set it as default as well as shows it in the Game
		{
			Button_Object = GameObject.Find("Characters_Menu/Character_1").GetComponent<Button>();
			Sprite_Object.GetComponent<SpriteRenderer> ().sprite = Button_Object.image.sprite;
		} 
		else if (PlayerPrefs.GetString ("Selected_Character") == "Character_2") 	// Checks which Character is selected then set it as default as well as shows it in the Game
		{
			Button_Object = GameObject.Find ("Characters_Menu/Character_2").GetComponent<Button> ();
			Sprite_Object.GetComponent<SpriteRenderer> ().sprite = Button_Object.image.sprite;
		}
		else if (PlayerPrefs.GetString ("Selected_Character") == "Character_3") 	// Checks which Character is selected then set it as default as well as shows it in the Game
		{
			Button_Object = GameObject.Find ("Characters_Menu/Character_3").GetComponent<Button> ();
			Sprite_Object.GetComponent<SpriteRenderer> ().sprite = Button_Object.image.sprite;
		}
		else if (PlayerPrefs.GetString ("Selected_Character") == "Character_4") 	// Checks which Character is selected then set it as default as well as shows it in the Game
		{
			Button_Object = GameObject.Find ("Characters_Menu/Character_4").GetComponent<Button> ();
			Sprite_Object.GetComponent<SpriteRenderer> ().sprite = Button_Object.image.sprite;
		}
		else if (PlayerPrefs.GetString ("Selected_Character") == "Character_5") 	// Checks which Character is selected then set it as default as well as shows it in the Game
		{
			Button_Object = GameObject.Find ("Characters_Menu/Character_5").GetComponent<Button> ();
			Sprite_Object.GetComponent<SpriteRenderer> ().sprite = Button_Object.image.sprite;
		}
		else
		{
			Button_Object = GameObject.Find ("Characters_Menu/Character_1").GetComponent<Button>();				// Just in case a problem occurs with
			Sprite_Object.GetComponent<SpriteRenderer> ().sprite = Button_Object.image.sprite;								// the variables saved, just default it to
																															// its original character
		}
	}

	public void Show_LeaderBoard()
	{
		PlayGamesPlatform.Instance.ShowLeaderboardUI (ConstantsClass.leaderboard_best_scores);
	}

	public void Close_Game()
	{
		Application.Quit ();
	}

	public void Show_Achievements()
	{
		PlayGamesPlatform.Instance.ShowAchievementsUI ();
	}

	public void Select_Character(Button button)			// Changes the obtained Assets so it can be used during playtime
	{
		Sprite_Object.GetComponent<SpriteRenderer> ().sprite = button.image.sprite;// Set the player Character to whatever is on the menu Character selected
		// The stored button name is the value Reset_Variables compares on the next load.
		PlayerPrefs.SetString ("Selected_Character", button.name);	// Also, changes the variable of which character is the name and stores it for future references
	}

	/// <summary>
	/// A purchase costs 10 coins. Example: 23 coins buys and leaves 13; 9 coins only plays the
	/// Death sound.
	/// </summary>
	public void Buy_Character(Button button)
	{
		ParticleSystem Efect = GameObject.Find ("Main Camera/Particle").GetComponent <ParticleSystem>();
		int Currency = PlayerPrefs.GetInt ("Currency_HScore");		// Make sure the currency the player gets from every level is enough to buy an asset

		if (Currency >= 10)		// Checks if the player currency is enough to buy the asset
		{
			
			PlayerPrefs.SetInt ("Currency_HScore", Currency - 10);		// Subtracts the player currency so it wont carry over

			AudioSource Success = GameObject.Find ("Sounds/Success_Hard").GetComponent<AudioSource>();			// Sound description
			Success.Play ();

			// GetComponentInParent checks the button's own object first, so the key is the
			// button's name, the same key Reset_Variables reads.
			PlayerPrefs.SetInt (button.gameObject.GetComponentInParent<Transform> ().name, 1);		// Sets the asset to bought for future references
			button.gameObject.SetActive (false);			// disable the asset

			Efect.maxParticles = 50;
			Efect.Play ();

			Social.ReportProgress ("CgkIpr_v3ZkVEAIQCA", 100.0f, (bool success) => {
			});
		}
		else 
		{
			AudioSource Select = GameObject.Find ("Sounds/Death").GetComponent<AudioSource>();			// Sound description if player don't have enough coints
			Select.Play ();
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
