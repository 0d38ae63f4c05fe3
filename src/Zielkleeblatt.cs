/*
 * Acts as the goal. Each friend whose collider enters is marked saved, recorded with CurrentLevel
 * and told to slide onto this object's position. Rene's entry wins the level only when every
 * friend slot is either unassigned or saved; then Rene's health is stored and GameWon runs. Suzy
 * and Rene are matched by object name, the other friends by tag.
 */
using UnityEngine;

public class Zielkleeblatt : MonoBehaviour
{
    public GameObject renePlayer;
    public GameObject suzyPlayer;
    public GameObject petePlayer;
    public GameObject hubertPlayer;
    public GameObject pennyPlayer;
    public GameObject tinaPlayer;
    public GameObject bettyPlayer;
    public GameObject stevePlayer;

    // check if all the lost friends, currently played by the player, has been saved
    private bool isSuzySaved;
    private bool isPeteSaved;
    private bool isHubertSaved;
    private bool isPennySaved;
    private bool isTinaSaved;
    private bool isBettySaved;
    private bool isSteveSaved;

    void OnTriggerEnter2D(Collider2D other)
    {
        // Suzy is matched by name, so the object must be named exactly Suzy.
        if (other.name == "Suzy")
        {
            isSuzySaved = true;
            CurrentLevel.SetSavedFriend();
            Suzy suzy = suzyPlayer.GetComponent<Suzy>();
            // transform.position converts to Vector2 here, dropping z.
            suzy.Saved(transform.position);
        }
        if (other.tag == "BumblePete")
        {
            isPeteSaved = true;
            CurrentLevel.SetSavedFriend();
            BumblePete pete = petePlayer.GetComponent<BumblePete>();
            pete.Saved(transform.position);
        }
        if (other.tag == "HubertFly")
        {
            isHubertSaved = true;
            CurrentLevel.SetSavedFriend();
            HubertFly hubert = hubertPlayer.GetComponent<HubertFly>();
            hubert.Saved(transform.position);
        }
        if (other.tag == "ButterflyPenny")
        {
            isPennySaved = true;
            CurrentLevel.SetSavedFriend();
            ButterflyPenny penny = pennyPlayer.GetComponent<ButterflyPenny>();
            penny.Saved(transform.position);
        }
        if (other.tag == "TinyTina")
        {
            isTinaSaved = true;
            CurrentLevel.SetSavedFriend();
            TinyTina tina = tinaPlayer.GetComponent<TinyTina>();
            tina.Saved(transform.position);
        }
        if (other.tag == "BettyBee")
        {
            isBettySaved = true;
            CurrentLevel.SetSavedFriend();
            BettyBee bee = bettyPlayer.GetComponent<BettyBee>();
            bee.Saved(transform.position);
        }
        if (other.tag == "StinkySteve")
        {
            isSteveSaved = true;
            CurrentLevel.SetSavedFriend();
            StinkySteve steve = stevePlayer.GetComponent<StinkySteve>();
            steve.Saved(transform.position);
        }
        // A null field means that friend is not in the level. A friend destroyed after losing all
        // its health also compares equal to null under Unity's == operator, so it does not block
        // the win.
        if (suzyPlayer == null || isSuzySaved)
        {
            if (petePlayer == null || isPeteSaved)
            {
                if (hubertPlayer == null || isHubertSaved)
                {
                    if (pennyPlayer == null || isPennySaved)
                    {
                        if (tinaPlayer == null || isTinaSaved)
                        {
                            if (bettyPlayer == null || isBettySaved)
                            {
                                if (stevePlayer == null || isSteveSaved)
                                {
                                    // Rene must enter after the last friend is saved. If Rene is
                                    // already inside when that happens, the win waits for Rene's
                                    // next entry.
                                    if (other.name == "Rene-Player")
                                    {
                                        RenePlayer rene = renePlayer.GetComponent<RenePlayer>();
                                        // Rene's health is stored before GameWon freezes Rene.
                                        CurrentLevel.SetReneHealth(rene.health);
                                        rene.GameWon(transform.position);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
