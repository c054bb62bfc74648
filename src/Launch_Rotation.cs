using UnityEngine;

public class Launch_Rotation : MonoBehaviour {

	
	public float rotationSpeed;
	public float minAngle;
	public float maxAngle;
	public float Launch_Power;
	public AudioSource Jump;
	public Animator anim;

	// Use this for initialization
	void Start () {

		
	}
	
	// Update is called once per frame
	void Update () {

		Player_Stats PS = GetComponentInParent<Player_Stats> ();
		SpriteRenderer SR = GetComponentInParent<SpriteRenderer> ();
		// PingPong sweeps 0 to 1 and back, one leg every rotationSpeed seconds. Example:
		// rotationSpeed 2 gives minAngle at 0 s, maxAngle at 2 s and minAngle at 4 s.
		float zRotation = Mathf.LerpAngle (minAngle, maxAngle, Mathf.PingPong (Time.time / rotationSpeed, 1.0f));						//Do the Lerp Angle
		transform.eulerAngles = new Vector3 (0, 0, zRotation);																		//Set your new angle to the object
		// Turning Vector3.right by zRotation gives a unit direction: 0 degrees points right, 90
		// points up.
		Vector3 directionOfMovement = Quaternion.AngleAxis (zRotation, Vector3.forward) * Vector3.right;							//Create the directional vec
		Game_Manager GM = GameObject.Find ("Manager").GetComponent<Game_Manager> ();

		if (PS.Grounded)
		{
			SR.enabled = true;
		}
		else
		{
			SR.enabled = false;
		}

		if (GM.isFingerUp) 
		{
			if (Input.GetMouseButtonUp (0) && PS.Grounded) 
			{	//Or you can create any custom trigger
				transform.parent.GetComponentInParent<Rigidbody2D> ().AddForce (directionOfMovement * Launch_Power, ForceMode2D.Impulse);
				Jump.Play();
				// Clearing Grounded blocks another launch until Player_Stats sees a Floor
				// collision.
				PS.Grounded = false;
			}
		}
		else 
		{
			if (Input.GetMouseButtonDown (0) && PS.Grounded) 
			{	//Or you can create any custom trigger
				transform.parent.GetComponentInParent<Rigidbody2D> ().AddForce (directionOfMovement * Launch_Power, ForceMode2D.Impulse);
				Jump.Play();
				PS.Grounded = false;
			}
		}

	}
}
