/*
 * Gives this object a kinematic rigidbody that turns to the slider angle while the game runs. It
 * destroys the asteroids and pickups it touches, but only the two asteroid kinds add score.
 */
using UnityEngine;

public class CanonballScript : MonoBehaviour {

	
	
	private Rigidbody Canonball;
    public static int wow;
    public int score = 0;
    private bool yes;

    void OnCollisionEnter(Collision col)
    {

        // Matching is by exact clone name; this asteroid is worth 7 points and the other kind 5.
        if (col.gameObject.name == "asteroid_material(Clone)")
        {
            GameControllerScript.score += 7;
            Destroy(col.gameObject);
        }

        if (col.gameObject.name == "asteroid_01_no_moblur_0(Clone)")
        {
            GameControllerScript.score += 5;
            Destroy(col.gameObject);
        }

        // Pickups touched here are removed without granting anything.
        if (col.gameObject.name == "shiled_0(Clone)")
        {
            Destroy(col.gameObject);

        }

        if (col.gameObject.name == "powerBurst_0(Clone)")
        {
            Destroy(col.gameObject);

        }
        if (col.gameObject.name == "powerMaxShot_0(Clone)")
        {
            Destroy(col.gameObject);

        }


    }
	// Use this for initialization
	void Start () {
		
		Canonball = GetComponent<Rigidbody> ();
		// Kinematic, so physics forces do not move it; only the rotation set in Update changes it.
		Canonball.isKinematic = true;
	
	}
	
	// Update is called once per frame
	void Update () {

		if (State.running == true) 
            transform.rotation = Quaternion.Euler(0, 0, GameControllerScript.SliderValue);



	}
}
