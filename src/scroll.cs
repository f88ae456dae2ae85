using UnityEngine;

public class scroll : MonoBehaviour {
	public float SPEED = 0.5f;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// The offset grows with time since startup, so the texture scrolls continuously.
		Vector2 offset = new Vector2(Time.time * SPEED, 0);
		
		GetComponent<Renderer>().material.mainTextureOffset = offset;
		
	}
}
