/*
 * Drives the player's ball: each running frame sets its rigidbody velocity from the cannon angle,
 * and each collision is handled by the other object's clone name. Asteroid hits add score, raise
 * the shared hit counter and spawn three short-lived explosion effects. Pickups give a shield
 * effect, a fully charged laser, or remove one ball and one asteroid of each kind. Score, laser
 * charge and cannon angle live in static fields of GameControllerScript, so this class and the
 * controller work together only through them.
 */
using UnityEngine;

public class CanonballScript2 : MonoBehaviour {

    public GameObject CanonballAuto;
    public Transform Canonballspawn;
    public Transform Canonballspawn1;
    public Transform Canonballspawn2;



    /// <summary>
    /// Base speed for the velocity table in Update; each branch offsets x and y from it.
    /// </summary>
    private int Canonspeed = 15;
    private int shieldTime = 0;
    private Rigidbody Canonball;
    public GameObject SHIELD;
    public Transform respwnShield;
    public GameObject PU ;
    public GameObject PU2;
    public GameObject BOMB;
    public GameObject BOMB1;
    public GameObject BOMB2;
    public Transform t1;
    public int score = 0;
    /// <summary>
    /// Static, so one count is shared by every instance of this script; each asteroid hit
    /// increments it and copies it to GameControllerScript.point.
    /// </summary>
    public static int bonus = 0;

    void OnCollisionEnter(Collision col)
    {

        if (col.gameObject.name == "asteroid_material(Clone)")
        {

            // The three effects spawn at t1 and are each destroyed after 2 seconds.
            GameObject a = Instantiate(BOMB, t1.position, t1.rotation) as GameObject;
            GameObject b = Instantiate(BOMB1, t1.position, t1.rotation) as GameObject;
            GameObject c = Instantiate(BOMB2, t1.position, t1.rotation) as GameObject;
            Destroy(b, 2f);
            Destroy(c, 2f);
            Destroy(a, 2f);

            GameControllerScript.score += 7;
            bonus++;
            GameControllerScript.point = bonus;
            Destroy(col.gameObject);
        }

        if (col.gameObject.name == "asteroid_01_no_moblur_0(Clone)")
        {

            GameObject a = Instantiate(BOMB, t1.position, t1.rotation) as GameObject;
            GameObject b = Instantiate(BOMB1, t1.position, t1.rotation) as GameObject;
            GameObject c = Instantiate(BOMB2, t1.position, t1.rotation) as GameObject;
            Destroy(a, 2f);
            Destroy(b, 2f);
            Destroy(c, 2f);

            GameControllerScript.score += 5;
            bonus++;
            GameControllerScript.point = bonus;
            Destroy(col.gameObject);
        }


        if (col.gameObject.name == "shiled_0(Clone)")
        {
            GameObject a = Instantiate(PU, t1.position, t1.rotation) as GameObject;
            // Unlike the other effects, the shield spawns at respwnShield rather than at t1.
            GameObject b = Instantiate(SHIELD, respwnShield.position, respwnShield.rotation) as GameObject;
            Destroy(a, 2f);
            Destroy(b, 2f);
            Destroy(col.gameObject);
        }

        if (col.gameObject.name == "powerBurst_0(Clone)")
        {
            // Setting the charge to 60 lets BurstMode fire on its next call, since it needs
            // BurstTimer >= 60; the fill image also shows full.
            GameControllerScript.BurstTimer = 60;
            GameObject d = Instantiate(PU2, t1.position, t1.rotation) as GameObject;
            Destroy(d, 2f);
            Destroy(col.gameObject);

        }
        if (col.gameObject.name == "powerMaxShot_0(Clone)")
        {

            Destroy(col.gameObject);
            // GameObject.Find returns a single match, so each call removes at most one ball or
            // asteroid, not all of them.
            Destroy(GameObject.Find("BALL(Clone)"));

            Destroy(GameObject.Find("asteroid_material(Clone)"));
            Destroy(GameObject.Find("asteroid_01_no_moblur_0(Clone)"));
        }

    }

    void Start()
    {
        Canonball = GetComponent<Rigidbody>();
    }
        
        
        
	// Update is called once per frame
	void Update () 
    {



        if (State.running == true)
        {

            // Queues one found shield object for removal 3 seconds later.
            Destroy(GameObject.Find("shield_0(Clone)"), 3f);

            // Checked from the highest angle down, so the first threshold met picks the velocity:
            // canonrotation 152 falls to the >= 150 branch, giving (15 - 36, 15, 0) = (-21, 15,
            // 0). Below 95 no branch matches and the velocity is not set this frame.
            if(GameControllerScript.canonrotation >= 180)
            Canonball.velocity = new Vector3(-Canonspeed, 0, 0);
            else if (GameControllerScript.canonrotation >= 175)
                Canonball.velocity = new Vector3(Canonspeed - 40, Canonspeed - 10, 0);
            else if (GameControllerScript.canonrotation >= 170)
                Canonball.velocity = new Vector3(Canonspeed - 40, Canonspeed -7, 0);
            else if (GameControllerScript.canonrotation >= 165)
                Canonball.velocity = new Vector3(Canonspeed - 40, Canonspeed - 4, 0);
            else if (GameControllerScript.canonrotation >= 160)
                Canonball.velocity = new Vector3(Canonspeed - 38, Canonspeed -3, 0);
            else if (GameControllerScript.canonrotation >= 155)
                Canonball.velocity = new Vector3(Canonspeed - 38, Canonspeed -1, 0);
            else if (GameControllerScript.canonrotation >= 150)
            Canonball.velocity = new Vector3(Canonspeed - 36, Canonspeed, 0);
            else if (GameControllerScript.canonrotation >= 145)
            Canonball.velocity = new Vector3(Canonspeed-34, Canonspeed, 0);
            else if (GameControllerScript.canonrotation >= 140)
            Canonball.velocity = new Vector3(Canonspeed-32,Canonspeed+3, 0);
            else if (GameControllerScript.canonrotation >= 135)
            Canonball.velocity = new Vector3(Canonspeed-30, Canonspeed+1, 0);
            else if (GameControllerScript.canonrotation >= 130)
            Canonball.velocity = new Vector3(Canonspeed-28, Canonspeed+2, 0);
            else if (GameControllerScript.canonrotation >= 125)
            Canonball.velocity = new Vector3(Canonspeed-26, Canonspeed, 0);
            else if (GameControllerScript.canonrotation >= 120)
            Canonball.velocity = new Vector3(Canonspeed-24, Canonspeed, 0);
            else if (GameControllerScript.canonrotation >= 115)
                Canonball.velocity = new Vector3(Canonspeed - 22, Canonspeed, 0);
            else if (GameControllerScript.canonrotation >= 110)
                Canonball.velocity = new Vector3(Canonspeed - 20, Canonspeed, 0);
            else if (GameControllerScript.canonrotation >= 105)
                Canonball.velocity = new Vector3(Canonspeed - 18, Canonspeed, 0);
            else if (GameControllerScript.canonrotation >= 100)
                Canonball.velocity = new Vector3(Canonspeed - 16, Canonspeed, 0);
            else if (GameControllerScript.canonrotation >= 95)
           Canonball.velocity = new Vector3(Canonspeed-15,Canonspeed, 0);
            
        }
	}
}
