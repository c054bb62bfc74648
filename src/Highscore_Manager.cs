using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using Com.Google.Android.Gms.Games.Stats;
using Com.Google.Android.Gms.Common.Api;

public class Highscore_Manager : MonoBehaviour {

	public int Score;
	public int High_Score;
	public int Currency_Score;
	private static Highscore_Manager Instance;

	// Use this for initialization
	void Start () {

	}

	void Awake()			// Simple loads which resets the High Score to zero so its not carried over the next gameplay
	{
		if (!Instance) 
		{
			Instance = this;
			
			DontDestroyOnLoad (Instance);
		}
		else
		{ 
			Destroy(gameObject); 
		}
		// HScore is zeroed on every Awake, including in each new copy a scene load creates.
		PlayerPrefs.SetInt("HScore", 0);
	}
	
	// Update is called once per frame
	void Update () {

		// Score is read back from the overlay text every frame; int.Parse throws if that text is
		// not a whole number.
		Score = int.Parse (GameObject.Find ("Overlay/Text_Score").GetComponent<Text> ().text);								// checking the Text_Score score 
																															// in the Overlay Canvas and passing
																															// it to a variable call it Score
																															// in this script then convert it to int
		
		GameObject.Find ("Overlay/Currency_Score").GetComponent<Text> ().text = PlayerPrefs.GetInt ("Currency_HScore").ToString ();	// Checks the Currency score in every Overlay Canvas
		GameObject.Find ("Characters_Menu/Currency_Score").GetComponent<Text>().text = PlayerPrefs.GetInt("Currency_HScore").ToString();	// and Characters Canvas to display it
		GameObject.Find ("Game_Over/Score_Text").GetComponent<Text> ().text = Score.ToString ();

		// HScore only rises here; Touch_Boundary submits it to the leaderboard.
		if (Score > PlayerPrefs.GetInt ("HScore")) 											// compares the Score variable to High Score variable if score is
																							// greater than high score then High Score is marked as the score
		{
			High_Score = Score;
			PlayerPrefs.SetInt ("HScore", High_Score);										// Simply saves the High_Score so its carried over the next gameplay
		}
	}
}
