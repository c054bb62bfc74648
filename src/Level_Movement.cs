using UnityEngine;

/// <summary>
/// Scrolls the level left and spawns platforms at random intervals and heights.
/// </summary>
public class Level_Movement : MonoBehaviour {

	public GameObject Spawn_Object;
	public GameObject Spawn_Object2;
	public GameObject Spawn_Object3;
	public float Move_Speed;
	public float Spawn_Time_Min;
	public float Spawn_Time_Max;
	public float YSpawn_Min;
	public float YSpawn_Max;
	public float XSpawn;
	public int Random_Max;
	private int Random_Object_Spawn; 




	private float Random_YSpawn;
	private float Random_Spawn_Time;
	private float Random_Spawn_Time_Reset;
	private Vector3 Spawn_Point;


	private GameObject instantiate;

	/// <summary>
	/// Floor_State adds each platform's Touch_Score here.
	/// </summary>
	public float Game_Score;
	public int Currency_Score;

	// Use this for initialization
	void Start () {

		

		// The first delay is also random, so the first platform does not appear at a fixed time.
		Random_Spawn_Time = Random.Range (Spawn_Time_Min, Spawn_Time_Max);		// The time value will have a base from the values below, set random first
		Currency_Score = PlayerPrefs.GetInt ("Currency_HScore");					// Simple currency checking from PlayerPrefs so it wont carry over in a certain gameplay
	}
	
	// Update is called once per frame
	void Update () {

		transform.Translate(Vector3.left * Move_Speed * Time.deltaTime);				// moves this gameobject to the left so it make us think the camera is moving

		// A new delay is drawn every frame, but only the one drawn in the frame the timer expires
		// is used.
		Random_Spawn_Time_Reset = Random.Range (Spawn_Time_Min, Spawn_Time_Max);		// Re-Apply random time base between the Minimum and Maximum set by the User
		
		Random_Spawn_Time -= Time.deltaTime;			// Subtract time

		if (Random_Spawn_Time <= 0) 			// if the Spawn_Time is reaches, then it will randomize it again between the Max and Min given
		{
			Random_Spawn_Time = Random_Spawn_Time_Reset;
			// The int overload excludes the upper bound, so this yields 1 to Random_Max. Cases 1-4
			// spawn Spawn_Object, 5-7 Spawn_Object2 and 8 Spawn_Object3; with Random_Max 8 the
			// odds are 4/8, 3/8 and 1/8. Values above 8 spawn nothing that round.
			Random_Object_Spawn = Random.Range (1, Random_Max + 1);				// Randomize which gameobject will be spawned
			// The float overload can return either end.
			Random_YSpawn = Random.Range (YSpawn_Min, YSpawn_Max);				// Randomize the y axis of the spawnpoint
			Spawn_Point = new Vector3 (XSpawn, Random_YSpawn, 1);

			switch (Random_Object_Spawn)										// Spawns the selected object
			{
			case 1:
				
				instantiate = (GameObject)Instantiate (Spawn_Object, Spawn_Point, transform.rotation);						// Create the object to be spawned, set its parent then set its position
				instantiate.transform.parent = gameObject.transform;

				break;
			case 2:
				
				instantiate = (GameObject)Instantiate (Spawn_Object, Spawn_Point, transform.rotation);						// Create the object to be spawned, set its parent then set its position
				instantiate.transform.parent = gameObject.transform;

				break;
			case 3:
				
				instantiate = (GameObject)Instantiate (Spawn_Object, Spawn_Point, transform.rotation);						// Create the object to be spawned, set its parent then set its position
				instantiate.transform.parent = gameObject.transform;

				break;
			case 4:
				
				instantiate = (GameObject)Instantiate (Spawn_Object, Spawn_Point, transform.rotation);						// Create the object to be spawned, set its parent then set its position
				instantiate.transform.parent = gameObject.transform;

				break;
			case 5:
				
				instantiate = (GameObject)Instantiate (Spawn_Object2, Spawn_Point, transform.rotation);						// Create the object to be spawned, set its parent then set its position
				instantiate.transform.parent = gameObject.transform;

				break;
			case 6:
				
				instantiate = (GameObject)Instantiate (Spawn_Object2, Spawn_Point, transform.rotation);						// Create the object to be spawned, set its parent then set its position
				instantiate.transform.parent = gameObject.transform;

				break;
			case 7:
				
				instantiate = (GameObject)Instantiate (Spawn_Object2, Spawn_Point, transform.rotation);						// Create the object to be spawned, set its parent then set its position
				instantiate.transform.parent = gameObject.transform;

				break;
			case 8:
				
				instantiate = (GameObject)Instantiate (Spawn_Object3, Spawn_Point, transform.rotation);						// Create the object to be spawned, set its parent then set its position
				instantiate.transform.parent = gameObject.transform;

				break;

			}


		}

	}
}
