using UnityEngine;
using UnityEngine.UI;

public class FacebookShare : MonoBehaviour {

	public int Score;
	public string Caption;

	// data items with ids
	public string AppID = "YOUR_FACEBOOK_APP_ID";  
	public string Link ="https://play.google.com/store/apps/details?id=com.BriroDor.CloudChaser";
	public string Picture ="https://images.example/cloud_chaser_icon.png";
	public string Name = "Cloud Chaser";
	public string Description = "Play this Free and Addictive runner game now!";


	public void FBShare()
	{
		Application.OpenURL("https://www.facebook.com/dialog/feed?app_id="+ AppID +"&link="+ Link +"&picture="+Picture+"&name="+ SpaceHere(Name) +"&caption="+ SpaceHere(Caption) +"&description="+ SpaceHere(Description) +"&redirect_uri=https://facebook.com/");
	}


	/// <summary>
	/// Only spaces become %20; every other character is left as typed.
	/// </summary>
	private string SpaceHere(string val) //just to be able to write the text naturally with spaces and convert them to where they should be on the link
    	{
         	return val.Replace(" ", "%20");
    	}

	
	// Update is called once per frame
	void Update () {

		// Caption is rebuilt each frame, so it is current when FBShare runs; int.Parse throws if
		// the score text is not a whole number.
		Score = int.Parse(GameObject.Find ("Game_Over/Score_Text").GetComponent<Text> ().text);
		Caption = "I just scored " + Score + ", think you can beat it?";
	}
}
