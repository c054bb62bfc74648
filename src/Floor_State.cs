using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

/// <summary>
/// Scores a platform once when the player lands on it, plays feedback by point value and reports
/// score achievements.
/// </summary>
public class Floor_State : MonoBehaviour {

	public bool is_Touched;
	public int Touch_Score;
	private bool first_Touch;

	/// <summary>
	/// These flags belong to this platform instance, so they only block repeat reports from the
	/// same platform.
	/// </summary>
	private bool Ach1;
	private bool Ach2;
	private bool Ach3;
	private bool Ach4;
	private bool Ach5;

	private AudioSource Success;
	private Achievement_Manager A_Manager;
	private Level_Movement Level;

	// Use this for initialization
	void Start () {

		first_Touch = false;
		Ach1 = false;
		Ach2 = false;
		Ach3 = false;
		Ach4 = false;
		Ach5 = false;
		// Find only returns active objects with exactly these names; otherwise it returns null.
		A_Manager = GameObject.Find ("Achievement Manager").GetComponent<Achievement_Manager>();
		Level = GameObject.Find ("World_Shift").GetComponent<Level_Movement>();
	}

	void OnCollisionEnter2D (Collision2D other)
	{
		
		if (other.gameObject.tag == "Player" && !is_Touched) 				// Checking whether it is collided with the player character or not
		{
			A_Manager.Check_Achievement ();
			is_Touched = true;							// Marking it as touched so the player cannot get points from touching it again

			Text Text_Score = GameObject.Find ("Overlay/Text_Score").GetComponent<Text>();
			ParticleSystem Efect = GameObject.Find ("Main Camera/Particle").GetComponent <ParticleSystem>();

			Level.Game_Score += Touch_Score;		// Call upon the variable inside the Level_Movement then change it based on the player
			Text_Score.text = Level.Game_Score.ToString ();

			// Only Touch_Score 1, 2 and 4 get a sound and particle count; other values still add
			// to the score. Only 4 earns a coin.
			switch (Touch_Score) 						// Switch
			{
			case 1:
				Success = GameObject.Find ("Sounds/Success_Easy").GetComponent<AudioSource>();
				Success.Play ();
				Efect.maxParticles = 5;
				break;
			case 2:
				Success = GameObject.Find ("Sounds/Success_Medium").GetComponent<AudioSource>();
				Success.Play ();
				Efect.maxParticles = 10;
				break;
			case 4:
				Success = GameObject.Find ("Sounds/Success_Hard").GetComponent<AudioSource>();
				PlayerPrefs.SetInt ("Currency_HScore", PlayerPrefs.GetInt ("Currency_HScore") + 1);
				Success.Play ();
				Efect.maxParticles = 20;
				break;
			}

			if(!first_Touch)
			{
				Social.ReportProgress (ConstantsClass.achievement_leap_of_faith, 100.0f, (bool success) => {
				});
				first_Touch = true;
			}

			// Thresholds are checked after adding the points, so a jump from 9 to 11 still reports
			// the 10-point achievement.
			if(Level.Game_Score >= 10 && !Ach1)
			{
				Social.ReportProgress ("CgkIpr_v3ZkVEAIQCQ", 100.0f, (bool success) => {
				});
				Ach1 = true;
			}

			if(Level.Game_Score >= 25 && !Ach2)
			{
				Social.ReportProgress ("CgkIpr_v3ZkVEAIQCg", 100.0f, (bool success) => {
				});
				Ach2 = true;
			}

			if(Level.Game_Score >= 50 && !Ach3)
			{
				Social.ReportProgress (ConstantsClass.achievement_fiddy, 100.0f, (bool success) => {
				});
				Ach3 = true;
			}

			if(Level.Game_Score >= 100 && !Ach4)
			{
				Social.ReportProgress (ConstantsClass.achievement_one_hunner, 100.0f, (bool success) => {
				});
				Ach4 = true;
			}

			if(Level.Game_Score >= 300 && !Ach5)
			{
				Social.ReportProgress (ConstantsClass.achievement_i_keep_it_like_the_romans, 100.0f, (bool success) => {
				});
				Ach5 = true;
			}

			Efect.Play ();
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (transform.position.x < -5) 				// If the Game Object reaches off the camera (atlease behind it), it will destroy itself
		{
			Destroy (gameObject);
		}
	}
}
