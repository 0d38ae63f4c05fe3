/*
 * A creature without an Animator that deals 20 damage, more than the other hazards' 15, to tagged
 * player creatures entering its trigger. Each hit plays a sound and sets inAction.
 * InActionProgress clears it after one second.
 */
using System.Collections;
using UnityEngine;

public class Fleischy : MonoBehaviour
{
	private void OnTriggerEnter2D(Collider2D coll)
	{
		if (!this.inAction)
		{
			// hit stays false for untagged objects, so they start no sound or cooldown.
			bool hit = false;
			if (coll.gameObject.tag == "Rene")
			{
				hit = true;
				this.inAction = true;
				// A 20-point hit takes a 100-health creature to 80, still inside the top sprite
				// band.
				coll.gameObject.GetComponent<RenePlayer>().DecreaseHealth(20, false);
			}
			if (coll.gameObject.tag == "Suzy")
			{
				hit = true;
				this.inAction = true;
				coll.gameObject.GetComponent<Suzy>().DecreaseHealth(20);
			}
			if (coll.gameObject.tag == "BumblePete")
			{
				hit = true;
				this.inAction = true;
				coll.gameObject.GetComponent<BumblePete>().DecreaseHealth(20);
			}
			if (coll.gameObject.tag == "HubertFly")
			{
				hit = true;
				this.inAction = true;
				coll.gameObject.GetComponent<HubertFly>().DecreaseHealth(20);
			}
			if (coll.gameObject.tag == "ButterflyPenny")
			{
				hit = true;
				this.inAction = true;
				coll.gameObject.GetComponent<ButterflyPenny>().DecreaseHealth(20);
			}
			if (coll.gameObject.tag == "TinyTina")
			{
				hit = true;
				this.inAction = true;
				coll.gameObject.GetComponent<TinyTina>().DecreaseHealth(20);
			}
			if (coll.gameObject.tag == "BettyBee")
			{
				hit = true;
				this.inAction = true;
				coll.gameObject.GetComponent<BettyBee>().DecreaseHealth(20);
			}
			if (coll.gameObject.tag == "StinkySteve")
			{
				hit = true;
				this.inAction = true;
				coll.gameObject.GetComponent<StinkySteve>().DecreaseHealth(20);
			}
			// An object has one tag, so at most one damage call happens per contact.
			if (hit)
			{
				SoundManager.instance.PlaySoundFx(SoundFxFile.Fleischy_HangHang, transform.position);
				StartCoroutine(this.InActionProgress());
			}
		}
	}

	private IEnumerator InActionProgress()
	{
		// Scaled game time, so the cooldown follows Time.timeScale.
		yield return new WaitForSeconds(1f);
		this.inAction = false;
	}

	private bool inAction;
}
