/*
 * An animated creature that deals 15 damage to any of eight tagged player creatures entering its
 * trigger. Start passes moveType to the Animator once. A hit plays a sound and sets inAction, and
 * InActionProgress clears it after one second so another hit can land.
 */
using System.Collections;
using UnityEngine;

public class Hornisse : MonoBehaviour
{
	private void Start()
	{
		this.anim = GetComponent<Animator>();
		// Takes effect only if the Animator's controller has an integer parameter with this name.
		this.anim.SetInteger("MoveType", this.moveType);
	}

	private void OnTriggerEnter2D(Collider2D coll)
	{
		if (!this.inAction)
		{
			bool hit = false;
			// An object has one tag, so at most one branch runs per contact. Only Rene is called
			// with the extra false argument.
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
			// hit is true on any tag match, even if the target ignored the damage during its hurt
			// window.
			if (hit)
			{
				SoundManager.instance.PlaySoundFx(SoundFxFile.Hornisse_Pissed, transform.position);
				StartCoroutine(this.InActionProgress());
			}
		}
	}

	private IEnumerator InActionProgress()
	{
		// Uses scaled game time, so the cooldown follows Time.timeScale.
		yield return new WaitForSeconds(1f);
		this.inAction = false;
	}

	/// <summary>
	/// Read only once, in Start.
	/// </summary>
	public int moveType;

	private Animator anim;

	private bool inAction;
}
