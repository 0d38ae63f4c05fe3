/*
 * A player creature with 100 health and force 8 that moves by AccelerometerMove on each physics
 * step. Hazards and thorns call DecreaseHealth, which maps the remaining health onto four sprites.
 * It then either reports the loss and destroys the object, or starts a 3-second window in which
 * more damage is ignored. Saved removes physics once and hands the creature to MovePlayerHome.
 */
using System.Collections;
using UnityEngine;

public class HubertFly : Players
{
	private void Start()
	{
		this.health = 100;
		this.force = 8f;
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
		// The playerSaved guard limits the rescue to the first call.
		if (!this.playerSaved)
		{
			this.playerSaved = true;
			GetComponent<SpriteRenderer>().sprite = this.playerSprites[0];
			SoundManager.instance.PlaySoundFx(SoundFxFile.Hubert_Yippey, transform.position);
			this.rigidBody.velocity = new Vector2(0f, 0f);
			this.anim.Play();
			this.stopPlayer = true;
			// Without the Rigidbody2D and PolygonCollider2D, collisions stop, so thorn damage and
			// the Rene greeting no longer fire.
			Destroy(this.rigidBody);
			Destroy(gameObject.GetComponent<PolygonCollider2D>());
			StartCoroutine(this.MovePlayerHome(pos));
		}
	}

	private void OnCollisionEnter2D(Collision2D coll)
	{
		// Only the first touch from Rene before rescue clears stopPlayer and plays the greeting.
		if (coll.gameObject.tag == "Rene" && !this.playerSaved && this.stopPlayer)
		{
			this.stopPlayer = false;
			SoundManager.instance.PlaySoundFx(SoundFxFile.Hubert_HeyHey, transform.position);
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
			SoundManager.instance.PlaySoundFx(SoundFxFile.Hubert_Aua, transform.position);
			this.health -= value;
			// Above 70 gives index 0, 51–70 index 1, 31–50 index 2, and 30 or below index 3. For
			// example, 100 minus 15 twice gives 70, which is not above 70, so sprite 1.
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
			// At zero or below, HurtProgress is not started, so isHurt stays set until the object
			// is destroyed.
			if (this.health <= 0)
			{
				PlayerLostController.instance.PlayerLost(LostPlayers.Hubert_Fly);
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
		// Capped at 100, e.g. 70 + 40 gives 100. The sprite is only re-picked on the next hit.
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
