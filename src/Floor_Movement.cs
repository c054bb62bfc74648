using UnityEngine;

public class Floor_Movement : MonoBehaviour {

	public float Move_Speed;
	public float Switch_Time;
	public Vector2 Direction;
	private float Switch_Time_Max;

	// Use this for initialization
	void Start () {

		// Keeps the inspector value as the period to reset to.
		Switch_Time_Max = Switch_Time;
	}
	
	// Update is called once per frame
	void Update () {

		transform.Translate(Direction * Move_Speed * Time.deltaTime);

		Switch_Time -= Time.deltaTime;

		// Every Switch_Time seconds the sign flips, so the platform moves back and forth along
		// Direction.
		if (Switch_Time <= 0) 			// if the Switch_Time is reached, it resets and the movement direction is reversed
		{
			Switch_Time = Switch_Time_Max;
			Move_Speed *= -1;
		}
	}
}
