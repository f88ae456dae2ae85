using UnityEngine;

/// <summary>
/// Finds "Sphere" at start but does nothing with it.
/// </summary>
public class position_ass : MonoBehaviour {

	public float Canonspeed;
	public GameObject gameObject;
	public float min = 2;
	public int max;

	private int position;
	// Use this for initialization
	void Start () {
		gameObject = GameObject.Find ("Sphere");
	}
	private float MoveForward;
	
	// Update is called once per frame
	void Update () {
		

	}
}
