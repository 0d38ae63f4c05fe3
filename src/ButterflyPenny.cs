/*
 * A player creature with 100 health and force 19 that moves by AccelerometerMove on each physics
 * step. DecreaseHealth maps the remaining health onto four damage sprites. It then either reports
 * the loss and destroys the object, or opens a 3-second window in which more damage is ignored.
 * Saved stops physics once and passes the rescue position to MovePlayerHome.
 */
using System.Collections;
using UnityEngine;

public class ButterflyPenny : Players
{
	private void Start()
	{
		this.health = 100;
		// The highest force of the player creatures shown; others use 5, 8 or 9.
		this.force = 19f;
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
		// playerSaved makes the rescue happen once; repeat calls return without effect.
		if (!this.playerSaved)
		{
			this.playerSaved = true;
			GetComponent<SpriteRenderer>().sprite = this.playerSprites[0];
			SoundManager.instance.PlaySoundFx(SoundFxFile.Penny_Jipey, transform.position);
			this.rigidBody.velocity = new Vector2(0f, 0f);
			this.anim.Play();
			this.stopPlayer = true;
			// Removing the Rigidbody2D and PolygonCollider2D ends collisions, so neither the Rene
			// greeting nor thorn damage can fire afterwards.
			Destroy(this.rigidBody);
			Destroy(gameObject.GetComponent<PolygonCollider2D>());
			StartCoroutine(this.MovePlayerHome(pos));
		}
	}

	private void OnCollisionEnter2D(Collision2D coll)
	{
		// Clearing stopPlayer on the first touch from Rene also keeps the greeting sound from
		// repeating.
		if (coll.gameObject.tag == "Rene" && !this.playerSaved && this.stopPlayer)
		{
			this.stopPlayer = false;
			SoundManager.instance.PlaySoundFx(SoundFxFile.Penny_HeyHey, transform.position);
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
			SoundManager.instance.PlaySoundFx(SoundFxFile.Penny_Aua, transform.position);
			this.health -= value;
			// Above 70 gives index 0, 51–70 index 1, 31–50 index 2, and 30 or below index 3. For
			// example, 100 minus a 20-point hit and then a 15-point hit gives 65 and sprite 1.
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
			// At zero or below, HurtProgress is skipped, so isHurt stays true until the object is
			// destroyed.
			if (this.health <= 0)
			{
				PlayerLostController.instance.PlayerLost(LostPlayers.Butterfly_Penny);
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
		// Capped at 100, e.g. 80 + 30 gives 100. The damage sprite is not refreshed here.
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
