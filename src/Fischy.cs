/*
 * An animated creature that deals 15 damage to any of eight tagged player creatures entering its
 * trigger. Start passes moveType to the Animator once. A hit plays a sound and blocks further hits
 * for one second through inAction and InActionProgress.
 */
using System.Collections;
using UnityEngine;

public class Fischy : MonoBehaviour
{
	private void Start()
	{
		this.anim = GetComponent<Animator>();
		// Has an effect only if the Animator's controller defines an integer parameter with this
		// name.
		this.anim.SetInteger("MoveType", this.moveType);
	}

	private void OnTriggerEnter2D(Collider2D coll)
	{
		if (!this.inAction)
		{
			bool hit = false;
			// Objects carry one tag, so at most one branch runs per contact. Rene alone is called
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
				// Damage may still be ignored by the target's own hurt window, but hit is already
				// true.
				coll.gameObject.GetComponent<StinkySteve>().DecreaseHealth(15);
			}
			// The sound and the cooldown start only for tagged creatures.
			if (hit)
			{
				SoundManager.instance.PlaySoundFx(SoundFxFile.Fischy_Knurren, transform.position);
				StartCoroutine(this.InActionProgress());
			}
		}
	}

	private IEnumerator InActionProgress()
	{
		// Counts scaled game time, so the cooldown lengthens if Time.timeScale drops.
		yield return new WaitForSeconds(1f);
		this.inAction = false;
	}

	/// <summary>
	/// Read only in Start; later changes have no effect on the animation.
	/// </summary>
	public int moveType;

	private Animator anim;

	private bool inAction;
}
