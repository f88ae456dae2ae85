using UnityEngine;

/// <summary>
/// Moves left at a constant speed while running; hitting it with shots costs points.
/// </summary>
public class PlaneMovement : MonoBehaviour {
	private Rigidbody Plane;

	
	public float speed;


	// Use this for initialization
	void Start () {
		Plane = GetComponent <Rigidbody>();

	}

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.name == "BALL(Clone)")
        {
            // Each ball or laser hit takes away 10 points, and the score can go below zero.
            GameControllerScript.score -= 10;
            Destroy(col.gameObject);
        }
        if (col.gameObject.name == "Laser(Clone)")
        {
            GameControllerScript.score -= 10;
            Destroy(col.gameObject);
        }
    }
	
	// Update is called once per frame
	void Update () {

        if (State.running == true)
        {

            Plane.velocity = new Vector3(-speed, 0, 0);
        }
        else
        {
            // Stopped while paused, as the asteroids freeze; the next running frame sets it again.
            Plane.velocity = new Vector3(0, 0, 0);
        }
 
	}
}
