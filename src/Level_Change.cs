using UnityEngine;

public class Level_Change : MonoBehaviour {

	public GameObject Spawn_Object;
	public float Move_Speed;
	public float Spawn_Time;
	public float YSpawn;
	public float XSpawn;
	private Vector3 Spawn_Point;



	private float Spawn_Time_Max;
	private GameObject instantiate;

	public float Game_Score;

	// Use this for initialization
	void Start () {
	
		Spawn_Time_Max = Spawn_Time;						// Checks what Spawn Time it can go maximum
		// The spawn point is fixed in world space, with z always 1.
		Spawn_Point = new Vector3 (XSpawn, YSpawn, 1);				// Set the spawning place

	}
	
	// Update is called once per frame
	void Update () {
	
		transform.Translate(Vector3.left * Move_Speed * Time.deltaTime);

		Spawn_Time -= Time.deltaTime;			// Subtract time

		// Spawn_Time counts down in seconds and restarts from the inspector value.
		if (Spawn_Time <= 0) 			// if the Spawn_Time is reached, it resets the timer and spawns a new object
		{
			Spawn_Time = Spawn_Time_Max;

			instantiate = (GameObject)Instantiate (Spawn_Object, Spawn_Point, transform.rotation);						// Create the object to be spawned, set its parent then set its position
			// Parenting to this moving object makes the spawned object scroll with it.
			instantiate.transform.parent = gameObject.transform;
		}
	}
}
