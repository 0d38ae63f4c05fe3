/*
 * Hurts any of eight tagged player creatures by 15 on each collision, playing a sound every time.
 * There is no cooldown here, so repeat damage is limited only by the target's own handling.
 */
using UnityEngine;

public class FroschZunge : MonoBehaviour
{
	private void OnCollisionEnter2D(Collision2D coll)
	{
		// Each branch plays the sound before the damage call, so the sound plays even when the
		// target ignores the hit.
		if (coll.gameObject.tag == "Rene")
		{
			SoundManager.instance.PlaySoundFx(SoundFxFile.Frosch_Pissed, transform.position);
			// Rene's DecreaseHealth takes the extra false argument that the other creatures lack.
			coll.gameObject.GetComponent<RenePlayer>().DecreaseHealth(15, false);
		}
		if (coll.gameObject.tag == "Suzy")
		{
			SoundManager.instance.PlaySoundFx(SoundFxFile.Frosch_Pissed, transform.position);
			coll.gameObject.GetComponent<Suzy>().DecreaseHealth(15);
		}
		if (coll.gameObject.tag == "BumblePete")
		{
			SoundManager.instance.PlaySoundFx(SoundFxFile.Frosch_Pissed, transform.position);
			coll.gameObject.GetComponent<BumblePete>().DecreaseHealth(15);
		}
		if (coll.gameObject.tag == "HubertFly")
		{
			SoundManager.instance.PlaySoundFx(SoundFxFile.Frosch_Pissed, transform.position);
			coll.gameObject.GetComponent<HubertFly>().DecreaseHealth(15);
		}
		if (coll.gameObject.tag == "ButterflyPenny")
		{
			SoundManager.instance.PlaySoundFx(SoundFxFile.Frosch_Pissed, transform.position);
			coll.gameObject.GetComponent<ButterflyPenny>().DecreaseHealth(15);
		}
		if (coll.gameObject.tag == "TinyTina")
		{
			SoundManager.instance.PlaySoundFx(SoundFxFile.Frosch_Pissed, transform.position);
			coll.gameObject.GetComponent<TinyTina>().DecreaseHealth(15);
		}
		if (coll.gameObject.tag == "BettyBee")
		{
			SoundManager.instance.PlaySoundFx(SoundFxFile.Frosch_Pissed, transform.position);
			coll.gameObject.GetComponent<BettyBee>().DecreaseHealth(15);
		}
		if (coll.gameObject.tag == "StinkySteve")
		{
			SoundManager.instance.PlaySoundFx(SoundFxFile.Frosch_Pissed, transform.position);
			// The shown player classes drop this hit during their 3-second hurt window after a
			// previous one.
			coll.gameObject.GetComponent<StinkySteve>().DecreaseHealth(15);
		}
	}
}
