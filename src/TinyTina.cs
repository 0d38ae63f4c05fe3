/*
 * A friend that stays put until Rene first bumps it, then greets Rene and follows device tilt with
 * force 17. Thorn hits cost 10 health at most once per 3 seconds and pick one of four sprites. At
 * zero it reports itself lost and is destroyed. Saved freezes it, strips its physics and slides it
 * to the goal position.
 */
using System.Collections;
using UnityEngine;

public class TinyTina : Players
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
        force = 17f;
        // Starts held in place. LostFriendsTrigger treats a still-held, unsaved friend as lost.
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
            SoundManager.instance.PlaySoundFx(SoundFxFile.TinyTina_Yippey, transform.position);
            rigidBody.velocity = new Vector2(0, 0);
            anim.Play();
            stopPlayer = true;
            Destroy(rigidBody);
            // Destroying the body and collider stops physics and further collisions during the
            // slide home.
            Destroy(gameObject.GetComponent<PolygonCollider2D>());
            StartCoroutine(MovePlayerHome(pos));
        }
    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "Rene")
        {
            // Only the releasing contact plays the greeting. Saved friends ignore Rene.
            if(!playerSaved && stopPlayer){
                stopPlayer = false;
                // player says "hey hey"
                SoundManager.instance.PlaySoundFx(SoundFxFile.TinyTina_HeyHey, transform.position);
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
			SoundManager.instance.PlaySoundFx(SoundFxFile.TinyTina_Aua, transform.position);

			health = health - value;

			// Bands: above 70 uses sprite 0, above 50 sprite 1, above 30 sprite 2, otherwise
			// sprite 3. For example, after three hits 100 falls to 70, which shows sprite 1.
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
				PlayerLostController.instance.PlayerLost(LostPlayers.Tiny_Tina);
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
