using UnityEngine;
public class Kleeblatt : MonoBehaviour
{
	// Animator that's attached to the kleeblatt
    private Animator anim;
    // if a body collides with the object
    private bool isCollected = false;
    
    // Use this for initialization
    void Start()
    {
		// save his animator from the component
        anim = GetComponent<Animator>();
    }
    
    // FixedUpdate is called every physics tick
    void FixedUpdate()
    {
		// if the collected animation is playing
        if (anim.GetCurrentAnimatorStateInfo(0).IsName("Collected"))
        {
			// destroy the gameobject
            Object.Destroy(gameObject);
        }
    }
    
    void OnTriggerEnter2D(Collider2D other)
    {
    	// if a body gets in the trigger of this
        if (other.name == "Rene-Player" && !isCollected)
        {
			// rene got the kleeblatt
            CurrentLevel.SetKleeblattCollected();
            // Set so later trigger entries before removal don't count this clover again; the
            // object stays until the animator reaches the "Collected" state.
            isCollected = true;
            SoundManager.instance.PlaySoundFx(SoundFxFile.KleeblattKling, transform.position);
            // Drives the animator into "Collected", which makes FixedUpdate destroy the object.
            anim.SetBool("IsCollected", true);
        }
    }
}
