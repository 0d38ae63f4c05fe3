/*
 * Makes Rene sick whenever an object tagged Rene collides with this object.
 */
using UnityEngine;

public class Fliegenpilz : MonoBehaviour
{
    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "Rene")
        {
            coll.gameObject.GetComponent<RenePlayer>().SickRene();
        }
    }
}
