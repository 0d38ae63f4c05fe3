/*
 * A creature that deals 15 damage to any of eight tagged player creatures entering its trigger.
 * Each hit plays a sound and sets inAction. InActionProgress clears it one second later, so a
 * creature lingering inside is hit at most once per second.
 */
using System.Collections;
using UnityEngine;

public class Spinne : MonoBehaviour
{
	private void OnTriggerEnter2D(Collider2D coll)
	{
		if (!this.inAction)
		{
			// hit stays false for untagged objects, so they trigger no sound and no cooldown.
			bool hit = false;
			if (coll.gameObject.tag == "Rene")
			{
				// Objects carry one tag, so at most one of these branches runs per contact.
				hit = true;
				this.inAction = true;
				// Rene's DecreaseHealth is the only one called with the extra false argument.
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
			// The cooldown starts on any tag match, even if the target ignored the damage during
			// its own hurt window.
			if (hit)
			{
				SoundManager.instance.PlaySoundFx(SoundFxFile.Spinne_Bellen, transform.position);
				StartCoroutine(this.InActionProgress());
			}
		}
	}

	private IEnumerator InActionProgress()
	{
		// WaitForSeconds uses scaled game time, so the cooldown follows Time.timeScale.
		yield return new WaitForSeconds(1f);
		this.inAction = false;
	}

	private bool inAction;
}
