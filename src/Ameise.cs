/*
 * Lets an animated creature hurt any of eight tagged player creatures that enter its trigger,
 * taking 15 health per hit. Start passes moveType to the Animator once. A hit sets inAction and
 * starts InActionProgress, which clears the flag one second later so the next hit can land.
 */
using System.Collections;
using UnityEngine;

public class Ameise : MonoBehaviour
{
	private void Start()
	{
		this.anim = GetComponent<Animator>();
		// The name must match an integer parameter in the Animator's controller, or this value has
		// no effect.
		this.anim.SetInteger("MoveType", this.moveType);
	}

	private void OnTriggerEnter2D(Collider2D coll)
	{
		// This blocks repeat hits for one second after a hit, so a creature lingering in the
		// trigger is not drained every frame.
		if (!this.inAction)
		{
			bool hit = false;
			// A GameObject carries one tag, so at most one of these branches runs per contact.
			// Only Rene's DecreaseHealth takes the extra false argument.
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
			// The growl and the cooldown start only when a known creature was hit.
			if (hit)
			{
				SoundManager.instance.PlaySoundFx(SoundFxFile.Ameise_Grrrr, transform.position);
				// The shown player classes ignore damage during their own 3-second hurt window.
				// The growl and this cooldown still start, because hit only records a tag match.
				StartCoroutine(this.InActionProgress());
			}
		}
	}

	private IEnumerator InActionProgress()
	{
		// WaitForSeconds counts scaled game time, so the cooldown stretches if Time.timeScale is
		// lowered.
		yield return new WaitForSeconds(1f);
		this.inAction = false;
	}

	/// <summary>
	/// Read only in Start, so later changes never reach the Animator.
	/// </summary>
	public int moveType;

	private Animator anim;

	private bool inAction;
}
