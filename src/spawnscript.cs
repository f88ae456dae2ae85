/*
 * Every spawnMin to spawnMax seconds, picks a random number and, while running, spawns the
 * matching prefab at this position; the schedule continues while paused.
 */
using UnityEngine;

public class spawnscript : MonoBehaviour {

    private int rand;
	
	public GameObject[] gameObject;
	public float spawnMin =1 ;
	public float spawnMax =3;
	// Use this for initialization
	void Start () {
	
		Spawn();
	}
	
	void Spawn(){
        
        // rand is 0 to 20: values 1, 2 and 3 spawn elements 0, 1 and 3, eight values each spawn
        // elements 2 and 4, and 0 or 14 spawn nothing, so the array needs five entries.
        rand = Random.Range(0, 21);

        if (State.running == true)
        {
            
            
            if (rand == 1)
                Instantiate(gameObject[0], transform.position, Quaternion.identity);

            if(rand == 2)
                Instantiate(gameObject[1], transform.position, Quaternion.identity);

            if (rand == 3)
                Instantiate(gameObject[3], transform.position, Quaternion.identity);


            if (rand == 4 || rand == 5 || rand == 6 ||rand == 7 || rand == 12 || rand == 15 || rand == 17|| rand == 19)
                Instantiate(gameObject[2], transform.position, Quaternion.identity);

            if (rand == 8 || rand == 9 || rand == 10 || rand == 11 || rand == 13 || rand == 16 || rand == 18 || rand == 20 )
                Instantiate(gameObject[4], transform.position, Quaternion.identity);


        }
      

		// Rescheduled even while paused, so spawning resumes as soon as play does.
		Invoke("Spawn", Random.Range(spawnMin , spawnMax));
		

	}
}
