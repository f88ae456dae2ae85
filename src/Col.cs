/*
 * Destroys any ball, laser, asteroid or pickup that collides with this object, matching on exact
 * clone names; colliders with any other name are left alone, and no score changes here.
 */
using UnityEngine;

public class Col : MonoBehaviour {

    void OnCollisionEnter(Collision col)
    {
        // The checks are independent, but a name can match only one of them.
        if(col.gameObject.name == "BALL(Clone)")
        {
            Destroy(col.gameObject);
        }

        if (col.gameObject.name == "Laser(Clone)")
        {
            Destroy(col.gameObject);
        }

        if (col.gameObject.name == "asteroid_material(Clone)")
        {
            Destroy(col.gameObject);
        }

        if (col.gameObject.name == "asteroid_01_no_moblur_0(Clone)")
        {
            Destroy(col.gameObject);
        }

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
}
