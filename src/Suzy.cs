/*
 * A friend that waits in place until Rene bumps it, then follows tilt with force 15. That first
 * contact also plays a greeting, shows Rene's hearts and heals Rene by 25. Thorns cost 10 health,
 * at most once per 3 seconds, shown in three sprite bands. At zero it reports itself lost and is
 * destroyed. Saved moves it to the goal.
 */
using System.Collections;
using UnityEngine;

public class Suzy : Players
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
		force = 15f;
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
            SoundManager.instance.PlaySoundFx(SoundFxFile.Suzy_Yippey, transform.position);
			rigidBody.velocity = new Vector2(0, 0);
            anim.Play();
            stopPlayer = true;
            // Without the Rigidbody2D and collider, physics can no longer move it during
            // MovePlayerHome's slide.
            Destroy(rigidBody);
            Destroy(gameObject.GetComponent<PolygonCollider2D>());
            StartCoroutine(MovePlayerHome(pos));
        }
    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "Rene")
        {
            if (!playerSaved)
            {
                // show hearts only if the player stops moving, to avoid multiple symbols
                if(stopPlayer){
                    SoundManager.instance.PlaySoundFx(SoundFxFile.Rene_Trifft_Suzy, transform.position);
                    coll.gameObject.GetComponent<RenePlayer>().ShowHearts();
                    // Heals Rene only once, because stopPlayer is cleared just below and stays
                    // false. For example, Rene at 70 goes to 95.
                    coll.gameObject.GetComponent<RenePlayer>().IncreaseHealth(25);
                    
                }
                // Clearing stopPlayer lets Suzy follow tilt from this contact on.
                stopPlayer = false;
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
			SoundManager.instance.PlaySoundFx(SoundFxFile.Suzy_Aua, transform.position);

			health = health - value;

			// Bands: above 70 uses sprite 0, above 40 sprite 1, otherwise sprite 2. For example,
			// health 40 shows sprite 2.
			if (health > 70){
				GetComponent<SpriteRenderer>().sprite = playerSprites[0];
			}else if (health > 40){
				GetComponent<SpriteRenderer>().sprite = playerSprites[1];
			}else{
				GetComponent<SpriteRenderer>().sprite = playerSprites[2];
			}

			if (health <= 0){
				PlayerLostController.instance.PlayerLost(LostPlayers.Suzy);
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
