/*
 * Tracks damage to a city as asteroids hit it. A collision with either asteroid prefab plays a
 * sound, raises the shared GameControllerScript.danger counter and sets a hit flag. Pickup prefabs
 * that reach the city are only destroyed. On a later Update while State.running is true, the flag
 * spawns one effect at the marker for the current danger count and sets the static health to a
 * fixed step.
 */
using UnityEngine;
using UnityEngine.UI;

public class CityCollide : MonoBehaviour {
    public AudioClip canonFire;     
    AudioSource source;      
    /// <summary>
    /// Static, so all instances share one value; Update only ever lowers it through fixed steps
    /// from 1 down to 0.
    /// </summary>
    public static float health = 1.0f;
    /// <summary>
    /// Res1 to Res12 are the hit-effect spawn points, one per danger level; Res12 also covers any
    /// level above twelve.
    /// </summary>
    public Transform Res1;
    public Transform Res2;
    public Transform Res3;
    public Transform Res4;
    public Transform Res5;
    public Transform Res6;
    public Transform Res7;
    public Transform Res8;
    public Transform Res9;
    public Transform Res10;
    public Transform Res11;
    public Transform Res12;
    /// <summary>
    /// Several hits in one frame set this flag once, so only one effect spawns, for the danger
    /// count reached last.
    /// </summary>
    private bool wasHit = false;

    void OnCollisionEnter(Collision col) {
        // Matching is by exact object name, and Unity appends "(Clone)" to instantiated prefabs,
        // so any other name passes through untouched.
        if (col.gameObject.name == "asteroid_material(Clone)") {
            source.PlayOneShot(canonFire,5.0f);
            // Danger rises even while State.running is false.
            GameControllerScript.danger += 1;
            wasHit = true;
            Destroy(col.gameObject);
        }
        if (col.gameObject.name == "asteroid_01_no_moblur_0(Clone)"){
            source.PlayOneShot(canonFire, 5.0f);
            wasHit = true;
            GameControllerScript.danger += 1;
            Destroy(col.gameObject);
        }
        // Pickups that reach the city are removed without causing any damage.
        if (col.gameObject.name == "shiled_0(Clone)"){
            Destroy(col.gameObject);
        }
        if (col.gameObject.name == "powerBurst_0(Clone)"){
            Destroy(col.gameObject);
        }
        if (col.gameObject.name == "powerMaxShot_0(Clone)")
        {
            Destroy(col.gameObject);
        }

    }
    public GameObject Effect1;
    void Awake () {
        // Caching the AudioSource in Awake means it is ready before any collision; it requires an
        // AudioSource on the same object.
        source = GetComponent<AudioSource>();
    }
    // Use this for initialization
    void Start () {

	}	
	// Update is called once per frame
	void Update () {
        // While not running, wasHit stays set, so the damage is applied once running resumes.
        if ((State.running == true) && wasHit == true)
        {
            // Example: after three asteroid hits, danger is 3, so the effect spawns at Res3 and
            // health becomes 0.8. A danger of 0 or less matches no branch, and only the flag is
            // cleared.
            if (GameControllerScript.danger == 1)
            {
                Instantiate(Effect1, Res1.position, Res1.rotation);
                health = 0.95f;
            }
            if (GameControllerScript.danger == 2)
            {
                Instantiate(Effect1, Res2.position, Res2.rotation);
                health = 0.9f;
            }
            if (GameControllerScript.danger == 3)
            {
                Instantiate(Effect1, Res3.position, Res3.rotation);
                health = 0.8f;
            }
            if (GameControllerScript.danger == 4)
            {
                Instantiate(Effect1, Res4.position, Res4.rotation);
                health = 0.7f;
            }
            if (GameControllerScript.danger == 5)
            {
                Instantiate(Effect1, Res5.position, Res5.rotation);
                health = 0.6f;
            }
            if (GameControllerScript.danger == 6)
            {
                Instantiate(Effect1, Res6.position, Res6.rotation);
                health = 0.5f;
            }
            if (GameControllerScript.danger == 7)
            {
                Instantiate(Effect1, Res7.position, Res7.rotation);
                health = 0.4f;
            }
            if (GameControllerScript.danger == 8)
            {
                Instantiate(Effect1, Res8.position, Res8.rotation);
                health = 0.3f;
            }
            if (GameControllerScript.danger == 9)
            {
                Instantiate(Effect1, Res9.position, Res9.rotation);
                health = 0.2f;
            }
            if (GameControllerScript.danger == 10)
            {
                Instantiate(Effect1, Res10.position, Res10.rotation);
                health = 0.1f;
            }
            if (GameControllerScript.danger == 11)
            {

                Instantiate(Effect1, Res11.position, Res11.rotation);
                health = 0.05f;
            }
            // Because this uses >=, every hit past the twelfth spawns at Res12 and keeps health at
            // 0.
            if (GameControllerScript.danger >= 12)
            {
                Instantiate(Effect1, Res12.position, Res12.rotation);
                health = 0.00f;
            }
            wasHit = false;
        }
	}
}
