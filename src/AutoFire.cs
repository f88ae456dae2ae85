/*
 * While State.running is true, each frame spawns one Canonball copy at each of the three spawn
 * transforms, using that transform's position and rotation; paused frames spawn nothing.
 */
using UnityEngine;

public class AutoFire : MonoBehaviour {

	public GameObject Canonball;
	
	public Transform Canonballspawn;
	public Transform Canonballspawn1;
	public Transform Canonballspawn2;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(State.running == true){

			Instantiate (Canonball, Canonballspawn.position, Canonballspawn.rotation);
			Instantiate (Canonball, Canonballspawn1.position, Canonballspawn1.rotation);
            Instantiate (Canonball, Canonballspawn2.position, Canonballspawn2.rotation);
       }

    }
}
