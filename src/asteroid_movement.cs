using UnityEngine;

/// <summary>
/// Falls diagonally at a shared speed that the controller raises as the score grows.
/// </summary>
public class asteroid_movement : MonoBehaviour {

    private Rigidbody Asteroid;

    public int min;
    public int max;
    private int drift = 0;



    public static float speed = 3;

    void OnCollisionEnter(Collision col)
    {

        if (col.gameObject.name == "BALL(Clone)")
        {
            Destroy(col.gameObject);
        }


    }

	void Start () {
		
		Asteroid = GetComponent <Rigidbody>();

        // The upper bound of the int range is exclusive, so drift is 1 or 2: to the right or to the left.
        drift = Random.Range(1, 3);
        
	}
	
	// Update is called once per frame
	void Update () {
		 if(State.running == true)
       {
		    Asteroid.isKinematic = false;
       
		if(drift == 1)
	    Asteroid.velocity = new Vector3(speed, -speed, 0);
		
		else if (drift == 2)
		Asteroid.velocity = new Vector3(-speed, -speed, 0);
		
	}
        else
       {
		    // Kinematic while paused, so the asteroid freezes in place instead of keeping its
		    // momentum.
		    Asteroid.isKinematic = true;
        	}
	}
}
