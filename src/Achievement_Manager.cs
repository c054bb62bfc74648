using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

/// <summary>
/// Counts scoring touches; from the fifth call on, every call reports full progress again.
/// </summary>
public class Achievement_Manager : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		Ach_Counter = 0;

	}

	public void Check_Achievement ()
	{

		Ach_Counter ++;
		
		if (Ach_Counter >= 5) 
		{
			
			Social.ReportProgress ("CgkIpr_v3ZkVEAIQBw", 100.0f, (bool success) => {
			});
		}
	}

	int Ach_Counter;

	// Update is called once per frame
	void Update () {
	
	}
}
