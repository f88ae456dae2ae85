using UnityEngine;

/// <summary>
/// Falls diagonally at a shared speed that the controller raises as the score grows.
/// </summary>
public class asteroid_movement : MonoBehaviour {

    private Rigidbody Canonball;

    public int min;
    public int max;
    private int yy = 0;



    public static float Canonspeed = 3;

    void OnCollisionEnter(Collision col)
    {

        if (col.gameObject.name == "BALL(Clone)")
        {
            Destroy(col.gameObject);
        }


    }

	void Start () {
		
		Canonball = GetComponent <Rigidbody>();

        // The upper bound of the int range is exclusive, so yy is 1 or 2: a right or a left drift.
        yy = Random.Range(1, 3);
        
	}
	
	// Update is called once per frame
	void Update () {
		 if(State.running == true)
       {
		    Canonball.isKinematic = false;
       
		if(yy == 1)
	    Canonball.velocity = new Vector3(Canonspeed, -Canonspeed, 0);
		
		else if (yy == 2)
		Canonball.velocity = new Vector3(-Canonspeed, -Canonspeed, 0);
		
	}
        else
       {
		    // Kinematic while paused, so the asteroid freezes in place instead of keeping its
		    // momentum.
		    Canonball.isKinematic = true;
        	}
	}
}
