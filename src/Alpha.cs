/*
 * Sets this sprite's opacity to Alpha_Variable once, at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class Alpha : MonoBehaviour {
    private SpriteRenderer This_Sprite;
    public float Alpha_Variable;

    void Start()
    {
        // Color is a struct copy, so it is written back below.
        Color tmp = GetComponent<SpriteRenderer>().color;
        tmp.a = Alpha_Variable;
        GetComponent<SpriteRenderer>().color = tmp;
    }
    // Update is called once per frame
    void Update () {
		
	}
}
