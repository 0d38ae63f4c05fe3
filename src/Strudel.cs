/*
 * Spins any of eight characters that enter this trigger, identified by tag, by calling
 * SwirrlPlayer on its component. Each character has its own flag, so its whirl sound plays once
 * and not again until one second has passed. The spin itself happens on every entry.
 * InActionProgress clears the flag chosen by a number from 1 to 8.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Strudel : MonoBehaviour
{
    /// <summary>
    /// One flag per character, set while that character's sound is on cooldown.
    /// </summary>
    private bool isRene;
    private bool isSuzy;
    private bool isPete;
    private bool isHubert;
    private bool isPenny;
    private bool isTina;
    private bool isBetty;
    private bool isSteve;

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Rene")
        {
            // The sound and cooldown start only when the flag is clear. The swirl below applies
            // either way.
            if(!isRene){
                isRene = true;
                SoundManager.instance.PlaySoundFx(SoundFxFile.Rene_Uiii, transform.position);
                // Number 1 maps back to isRene in InActionProgress. Each branch passes its own
                // number.
                StartCoroutine(InActionProgress(1));
            }
            // RenePlayer inherits SwirrlPlayer from Players, which adds a fixed torque of 300.
            coll.gameObject.GetComponent<RenePlayer>().SwirrlPlayer();
        }
        if (coll.gameObject.tag == "Suzy")
        {
            if(!isSuzy){
                isSuzy = true;
                SoundManager.instance.PlaySoundFx(SoundFxFile.Suzy_Uiii, transform.position);
                StartCoroutine(InActionProgress(2));
            }
            coll.gameObject.GetComponent<Suzy>().SwirrlPlayer();
        }
        if (coll.gameObject.tag == "BumblePete")
        {
            if(!isPete){
                isPete = true;
                SoundManager.instance.PlaySoundFx(SoundFxFile.BumblePete_Uiii, transform.position);
                StartCoroutine(InActionProgress(3));
            }
            coll.gameObject.GetComponent<BumblePete>().SwirrlPlayer();
        }
        if (coll.gameObject.tag == "HubertFly")
        {
            if(!isHubert){
                isHubert = true;
                SoundManager.instance.PlaySoundFx(SoundFxFile.Hubert_Uiii, transform.position);
                StartCoroutine(InActionProgress(4));
            }
            coll.gameObject.GetComponent<HubertFly>().SwirrlPlayer();
        }
        if (coll.gameObject.tag == "ButterflyPenny")
        {
            if(!isPenny){
                isPenny = true;
                SoundManager.instance.PlaySoundFx(SoundFxFile.Penny_Uiii, transform.position);
                StartCoroutine(InActionProgress(5));
            }
            coll.gameObject.GetComponent<ButterflyPenny>().SwirrlPlayer();
        }
        if (coll.gameObject.tag == "TinyTina")
        {
            if(!isTina){
                isTina = true;
                SoundManager.instance.PlaySoundFx(SoundFxFile.TinyTina_Uiii, transform.position);
                StartCoroutine(InActionProgress(6));
            }
            coll.gameObject.GetComponent<TinyTina>().SwirrlPlayer();
        }
        if (coll.gameObject.tag == "BettyBee")
        {
            if(!isBetty){
                isBetty = true;
                SoundManager.instance.PlaySoundFx(SoundFxFile.Betty_Uiii, transform.position);
                StartCoroutine(InActionProgress(7));
            }
            coll.gameObject.GetComponent<BettyBee>().SwirrlPlayer();
        }
        if (coll.gameObject.tag == "StinkySteve")
        {
            if(!isSteve){
                isSteve = true;
                SoundManager.instance.PlaySoundFx(SoundFxFile.Steve_Uiii, transform.position);
                StartCoroutine(InActionProgress(8));
            }
            coll.gameObject.GetComponent<StinkySteve>().SwirrlPlayer();
        }
    }

    /// <summary>
    /// After one second, clears the flag for the given number. For example, 4 resets isHubert.
    /// Numbers outside 1 to 8 match no case and change nothing.
    /// </summary>
    IEnumerator InActionProgress(int player)
    {
        yield return new WaitForSeconds(1.0f);
		// These numbers must match those passed in OnTriggerEnter2D. Reusing one would clear the
		// wrong character's cooldown.
		switch(player){
			case 1:
				isRene = false;
				break;
			case 2:
				isSuzy = false;
				break;
			case 3:
				isPete = false;
				break;
			case 4:
				isHubert = false;
				break;
			case 5:
				isPenny = false;
				break;
			case 6:
				isTina = false;
				break;
			case 7:
				isBetty = false;
				break;
			case 8:
				isSteve = false;
				break;
		}
    }
}
