/*
 * A creature that hurts tagged player creatures by physical collision, not by trigger, taking 15
 * health with a one-second cooldown. Independently, FixedUpdate plays one of two tongue sounds
 * whenever playSound1 or playSound2 is set. isPlaying and PlayProgress allow at most one of these
 * sounds per second.
 */
using System.Collections;
using UnityEngine;

public class Frosch : MonoBehaviour
{
	private void FixedUpdate()
	{
		// If both flags are set, this branch sets isPlaying first and the second is skipped, so
		// sound 1 wins.
		if (this.playSound1 && !this.isPlaying)
		{
			SoundManager.instance.PlaySoundFx(SoundFxFile.Frosch_Zunge_1, transform.position);
			this.isPlaying = true;
			// While a flag stays true, the sound repeats once each second, after PlayProgress
			// clears isPlaying.
			StartCoroutine(this.PlayProgress());
		}
		if (this.playSound2 && !this.isPlaying)
		{
			SoundManager.instance.PlaySoundFx(SoundFxFile.Frosch_Zunge_2, transform.position);
			this.isPlaying = true;
			StartCoroutine(this.PlayProgress());
		}
	}

	private IEnumerator PlayProgress()
	{
		yield return new WaitForSeconds(1f);
		this.isPlaying = false;
	}

	private void OnCollisionEnter2D(Collision2D coll)
	{
		// This handler uses OnCollisionEnter2D, so the creature needs a non-trigger collider for
		// it to fire.
		if (!this.inAction)
		{
			bool hit = false;
			// At most one branch matches, since an object has a single tag. Rene's call takes the
			// extra false argument.
			if (coll.gameObject.tag == "Rene")
			{
				hit = true;
				this.inAction = true;
				coll.gameObject.GetComponent<RenePlayer>().DecreaseHealth(15, false);
			}
			if (coll.gameObject.tag == "Suzy")
			{
				hit = true;
				this.inAction = true;
				coll.gameObject.GetComponent<Suzy>().DecreaseHealth(15);
			}
			if (coll.gameObject.tag == "BumblePete")
			{
				hit = true;
				this.inAction = true;
				coll.gameObject.GetComponent<BumblePete>().DecreaseHealth(15);
			}
			if (coll.gameObject.tag == "HubertFly")
			{
				hit = true;
				this.inAction = true;
				coll.gameObject.GetComponent<HubertFly>().DecreaseHealth(15);
			}
			if (coll.gameObject.tag == "ButterflyPenny")
			{
				hit = true;
				this.inAction = true;
				coll.gameObject.GetComponent<ButterflyPenny>().DecreaseHealth(15);
			}
			if (coll.gameObject.tag == "TinyTina")
			{
				hit = true;
				this.inAction = true;
				coll.gameObject.GetComponent<TinyTina>().DecreaseHealth(15);
			}
			if (coll.gameObject.tag == "BettyBee")
			{
				hit = true;
				this.inAction = true;
				coll.gameObject.GetComponent<BettyBee>().DecreaseHealth(15);
			}
			if (coll.gameObject.tag == "StinkySteve")
			{
				hit = true;
				this.inAction = true;
				coll.gameObject.GetComponent<StinkySteve>().DecreaseHealth(15);
			}
			// The cooldown starts whenever a tag matched, even if the target ignored the damage in
			// its own hurt window.
			if (hit)
			{
				SoundManager.instance.PlaySoundFx(SoundFxFile.Frosch_Pissed, transform.position);
				StartCoroutine(this.InActionProgress());
			}
		}
	}

	private IEnumerator InActionProgress()
	{
		yield return new WaitForSeconds(1f);
		this.inAction = false;
	}

	/// <summary>
	/// The two flags are only read in FixedUpdate and are never cleared by this code.
	/// </summary>
	public bool playSound1;

	public bool playSound2;

	private bool isPlaying;

	private bool inAction;
}
