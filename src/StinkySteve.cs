/*
 * A friend that waits in place until Rene bumps it, then follows device tilt with force 6. Thorns
 * cost it health, at most once per 3 seconds, and its sprite follows the health band. At zero it
 * reports itself lost and is destroyed. Saved, called on reaching the goal, freezes it, removes
 * its physics body and collider, and slides it there.
 */
using System.Collections;
using UnityEngine;

public class StinkySteve : Players
{
    // images of player
    public Sprite[] playerSprites;
	
    private Animation anim;
    private Rigidbody2D rigidBody;
    private int health;
    private bool isHurt;

    void Start()
    {
        health = 100;
        force = 6f;
        // Starts frozen. AccelerometerMove does nothing until Rene's first contact clears this
        // flag.
        stopPlayer = true;
        anim = GetComponent<Animation>();
        rigidBody = GetComponent<Rigidbody2D>();
    }

    void FixedUpdate()
    {
        AccelerometerMove();
    }

    public void Saved(Vector2 pos)
    {
        if (!playerSaved)
        {
            playerSaved = true;
            GetComponent<SpriteRenderer>().sprite = playerSprites[0];
            SoundManager.instance.PlaySoundFx(SoundFxFile.Steve_Jipey, transform.position);
            rigidBody.velocity = new Vector2(0, 0);
            anim.Play();
            stopPlayer = true;
            // Removing the Rigidbody2D and collider keeps physics from moving it while
            // MovePlayerHome slides it to pos.
            Destroy(rigidBody);
            Destroy(gameObject.GetComponent<PolygonCollider2D>());
            StartCoroutine(MovePlayerHome(pos));
        }
    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "Rene")
        {
            // The greeting plays only on the contact that releases it, not on later bumps.
            if(!playerSaved && stopPlayer){
                stopPlayer = false;
                // player says "hey hey"
                SoundManager.instance.PlaySoundFx(SoundFxFile.Steve_HeyHey, transform.position);
            }

        }

        if (coll.gameObject.tag == "Dornen")
        {
            DecreaseHealth(10);
        }
    }

    public void DecreaseHealth(int value)
    {
		if(!isHurt)
		{
			isHurt = true;
			SoundManager.instance.PlaySoundFx(SoundFxFile.Steve_Aua, transform.position);
			health = health - value;

			// Bands: above 70 uses sprite 0, above 50 sprite 1, above 30 sprite 2, otherwise
			// sprite 3. For example, 100 - 10 = 90 keeps sprite 0.
			if (health > 70){
				GetComponent<SpriteRenderer>().sprite = playerSprites[0];
			}else if (health > 50){
				GetComponent<SpriteRenderer>().sprite = playerSprites[1];
			}else if (health > 30){
				GetComponent<SpriteRenderer>().sprite = playerSprites[2];
			}else{
				GetComponent<SpriteRenderer>().sprite = playerSprites[3];
			}

			if (health <= 0){
				PlayerLostController.instance.PlayerLost(LostPlayers.Stinky_Steve);
				Destroy(gameObject);
			}else{
				StartCoroutine(HurtProgress());
			}
		}
    }

    IEnumerator HurtProgress()
    {
        yield return new WaitForSeconds(3.0f);
        isHurt = false;
    }

    public void IncreaseHealth(int value)
    {
        health = health + value;
        if (health > 100)
        {
            health = 100;
        }
    }
}
