/*
 * When Rene enters this trigger, each assigned friend that is still held in place by stopPlayer
 * and is not yet saved takes 100 damage through its own DecreaseHealth. Friend fields left
 * unassigned are skipped.
 */
using UnityEngine;

public class LostFriendsTrigger : MonoBehaviour
{
    public GameObject pete;
    public GameObject tina;
    public GameObject betty;
    public GameObject hubert;
    public GameObject suzy;

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Rene")
        {
            // In Suzy and TinyTina, stopPlayer starts true and is first cleared on contact with
            // Rene, so a friend Rene has not touched yet still matches here.
            if (pete != null){
                if (pete.gameObject.GetComponent<BumblePete>().stopPlayer && !pete.gameObject.GetComponent<BumblePete>().playerSaved){
                    pete.gameObject.GetComponent<BumblePete>().DecreaseHealth(100);
                }
            }
            if (tina != null){
                // For Suzy at full health, 100 - 100 = 0 reports her lost and destroys her. During
                // her 3-second hurt window the call is ignored.
                if (tina.gameObject.GetComponent<TinyTina>().stopPlayer && !tina.gameObject.GetComponent<TinyTina>().playerSaved){
                    tina.gameObject.GetComponent<TinyTina>().DecreaseHealth(100);
                }
            }
            if (betty != null){
                if (betty.gameObject.GetComponent<BettyBee>().stopPlayer && !betty.gameObject.GetComponent<BettyBee>().playerSaved){
                    betty.gameObject.GetComponent<BettyBee>().DecreaseHealth(100);
                }
            }
            if (hubert != null){
                if (hubert.gameObject.GetComponent<HubertFly>().stopPlayer && !hubert.gameObject.GetComponent<HubertFly>().playerSaved){
                    hubert.gameObject.GetComponent<HubertFly>().DecreaseHealth(100);
                }
            }
            if (suzy != null){
                if (suzy.gameObject.GetComponent<Suzy>().stopPlayer && !suzy.gameObject.GetComponent<Suzy>().playerSaved){
                    suzy.gameObject.GetComponent<Suzy>().DecreaseHealth(100);
                }
            }
        }
    }
}
