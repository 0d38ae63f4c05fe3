/*
 * A player creature with 100 health and force 5 that moves by AccelerometerMove on each physics
 * step. Hazards and thorns call DecreaseHealth, which picks one of three damage sprites. It then
 * either reports the loss and destroys the object, or opens a 3-second window in which further
 * damage is ignored. Saved removes the creature from physics once and hands it to MovePlayerHome.
 */
using System.Collections;
using UnityEngine;

public class BumblePete : Players
{
	private void Start()
	{
		this.force = 5f;
		this.health = 100;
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
		// Guarded by playerSaved, so only the first call rescues.
		if (!this.playerSaved)
		{
			this.playerSaved = true;
			GetComponent<SpriteRenderer>().sprite = this.playerSprites[0];
			SoundManager.instance.PlaySoundFx(SoundFxFile.BumblePete_Yippey, transform.position);
			this.rigidBody.velocity = new Vector2(0f, 0f);
			this.anim.Play();
			this.stopPlayer = true;
			// With the Rigidbody2D and PolygonCollider2D destroyed, no more collisions arrive, so
			// thorns stop hurting it.
			Destroy(this.rigidBody);
			Destroy(gameObject.GetComponent<PolygonCollider2D>());
			StartCoroutine(this.MovePlayerHome(pos));
		}
	}

	private void OnCollisionEnter2D(Collision2D coll)
	{
		// The stopPlayer check makes the greeting on touching Rene play once before rescue.
		if (coll.gameObject.tag == "Rene" && !this.playerSaved && this.stopPlayer)
		{
			this.stopPlayer = false;
			SoundManager.instance.PlaySoundFx(SoundFxFile.BumblePete_HeyHey, transform.position);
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
			SoundManager.instance.PlaySoundFx(SoundFxFile.BumblePete_Aua, transform.position);
			this.health -= value;
			// There are only three bands: above 70 for index 0, 41–70 for index 1, and 40 or below
			// for index 2. For example, 100 minus three 15-point hits gives 55 and sprite 1, and a
			// fourth gives 40 and sprite 2.
			if (this.health > 70)
			{
				GetComponent<SpriteRenderer>().sprite = this.playerSprites[0];
			}
			else if (this.health > 40)
			{
				GetComponent<SpriteRenderer>().sprite = this.playerSprites[1];
			}
			else
			{
				GetComponent<SpriteRenderer>().sprite = this.playerSprites[2];
			}
			// For example, Fleischy's 20-point hits, landing at least 3 seconds apart, take 100 to
			// 0 in five hits.
			if (this.health <= 0)
			{
				PlayerLostController.instance.PlayerLost(LostPlayers.Bumble_Pete);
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
		// Capped at 100, e.g. 95 + 10 gives 100. The sprite stays as it was until the next hit.
		this.health += value;
		if (this.health > 100)
		{
			this.health = 100;
		}
	}

	/// <summary>
	/// Needs at least three entries, with index 0 for full health.
	/// </summary>
	public Sprite[] playerSprites;

	private Animation anim;

	private Rigidbody2D rigidBody;

	private int health;

	private bool isHurt;
}
