using UnityEngine;

public class Background_Shift : MonoBehaviour {

	public float Move_Speed;
	public float Destroy_X;
	public float XSpawn;
	public float YSpawn;
	public float ZSpawn;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		transform.Translate(Vector3.left * Move_Speed * Time.deltaTime);

		if (transform.position.x < Destroy_X) 			// if box is out of camera, it will move back to its spawn point
		{
			// The box is moved back rather than destroyed, so it is reused.
			transform.position = new Vector3 (XSpawn, YSpawn, ZSpawn);
		}
	}
}
