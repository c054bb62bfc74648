using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using System;
using ChartboostSDK;

public class Touch_Boundary : MonoBehaviour {

	public AudioSource Death;
	public int Random_Percent_Trigger;

	private Game_Manager Manager;


	// Use this for initialization
	void Start () {

		Manager = GameObject.Find ("Manager").GetComponent<Game_Manager> ();
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		// The int overload returns 0 to 9. Example: a trigger of 7 shows the ad on 8 or 9, two
		// times in ten.
		float Random_Number_Generate = UnityEngine.Random.Range (0, 10);		// Randomize a number

		if (other.gameObject.tag == "Boundary") 					// Checks if it came from the boundary
		{
			Death.Play ();
			Manager.Game_Over_Open();
			// Submits the saved best score, not the last round's score.
			Social.ReportScore (PlayerPrefs.GetInt("HScore"), ConstantsClass.leaderboard_best_scores, (bool success) => {
			});
			if(Random_Number_Generate > Random_Percent_Trigger)
			{
				Chartboost.showInterstitial(CBLocation.HomeScreen);			// Shows an ad if the player dies while the random number is higher than what the user set
			}
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
