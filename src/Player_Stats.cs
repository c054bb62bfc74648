using UnityEngine;

public class Player_Stats : MonoBehaviour {
	
	
	public bool Grounded;
	public AudioSource Land;

	// Use this for initialization
	void Start () {
		
		Grounded = false;
	}
	
	void OnCollisionEnter2D (Collision2D other)
	{
		
		// A hit from any side on a Floor-tagged object sets Grounded and allows the next launch.
		if (other.gameObject.tag == "Floor") 				// Check if it carries onto the floor
		{
			Grounded = true;
			Land.Play();
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
