/*
 * A player creature with 100 health that moves by AccelerometerMove on each physics step and loses
 * health to hazards and thorns. DecreaseHealth picks one of four damage sprites. It then either
 * reports the loss and destroys the object, or opens a 3-second window in which further damage is
 * ignored. Saved removes the creature from physics once and hands it to MovePlayerHome.
 */
using System.Collections;
using UnityEngine;

public class BettyBee : Players
{
	private void Start()
	{
		this.health = 100;
		// force differs per creature: 9 here, 5 for BumblePete, 8 for HubertFly and 19 for
		// ButterflyPenny.
		this.force = 9f;
		this.stopPlayer = true;
		this.anim = GetComponent<Animation>();
		this.rigidBody = GetComponent<Rigidbody2D>();
	}

	private void FixedUpdate()
	{
		this.AccelerometerMove();
	}

	public void Saved(Vector2 pos)
	{
		// The playerSaved guard makes the rescue run once; later calls do nothing.
		if (!this.playerSaved)
		{
			this.playerSaved = true;
			GetComponent<SpriteRenderer>().sprite = this.playerSprites[0];
			SoundManager.instance.PlaySoundFx(SoundFxFile.Betty_Jipey, transform.position);
			this.rigidBody.velocity = new Vector2(0f, 0f);
			this.anim.Play();
			this.stopPlayer = true;
			// With the Rigidbody2D and PolygonCollider2D gone, no further collisions reach
			// OnCollisionEnter2D, so thorns can no longer hurt it.
			Destroy(this.rigidBody);
			Destroy(gameObject.GetComponent<PolygonCollider2D>());
			StartCoroutine(this.MovePlayerHome(pos));
		}
	}

	private void OnCollisionEnter2D(Collision2D coll)
	{
		// On the first contact with Rene before rescue, stopPlayer is cleared and the greeting
		// plays. The stopPlayer check keeps this to once.
		if (coll.gameObject.tag == "Rene" && !this.playerSaved && this.stopPlayer)
		{
			this.stopPlayer = false;
			SoundManager.instance.PlaySoundFx(SoundFxFile.Betty_HeyHey, transform.position);
		}
		if (coll.gameObject.tag == "Dornen")
		{
			this.DecreaseHealth(10);
		}
	}

	public void DecreaseHealth(int value)
	{
		if (!this.isHurt)
		{
			this.isHurt = true;
			SoundManager.instance.PlaySoundFx(SoundFxFile.Betty_Aua, transform.position);
			this.health -= value;
			// Sprite bands are above 70 for index 0, 51–70 for index 1, 31–50 for index 2, and 30
			// or below for index 3. For example, 100 minus four 15-point hits gives 40 and sprite
			// 2.
			if (this.health > 70)
			{
				GetComponent<SpriteRenderer>().sprite = this.playerSprites[0];
			}
			else if (this.health > 50)
			{
				GetComponent<SpriteRenderer>().sprite = this.playerSprites[1];
			}
			else if (this.health > 30)
			{
				GetComponent<SpriteRenderer>().sprite = this.playerSprites[2];
			}
			else
			{
				GetComponent<SpriteRenderer>().sprite = this.playerSprites[3];
			}
			if (this.health <= 0)
			{
				// At zero or below, no HurtProgress starts, so isHurt stays set until the object
				// is destroyed.
				PlayerLostController.instance.PlayerLost(LostPlayers.Betty_Fly);
				Destroy(gameObject);
			}
			else
			{
				StartCoroutine(this.HurtProgress());
			}
		}
	}

	private IEnumerator HurtProgress()
	{
		yield return new WaitForSeconds(3f);
		this.isHurt = false;
	}

	public void IncreaseHealth(int value)
	{
		// For example, 90 + 25 is capped to 100. The sprite is not re-picked here, so the old
		// damage band shows until the next hit.
		this.health += value;
		if (this.health > 100)
		{
			this.health = 100;
		}
	}

	/// <summary>
	/// Needs at least four entries, with index 0 for full health.
	/// </summary>
	public Sprite[] playerSprites;

	private Animation anim;

	private Rigidbody2D rigidBody;

	private int health;

	private bool isHurt;
}
