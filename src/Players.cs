using System.Collections;
using UnityEngine;

/// <summary>
/// Base for every rollable character: tilt-driven movement, whirlpool spin and the glide to the
/// goal once saved.
/// </summary>
public class Players : MonoBehaviour
{
    // Force of the player
    public float force;
    /// <summary>
    /// While true, AccelerometerMove adds no force; friends start stopped and wait for the hero to
    /// touch them.
    /// </summary>
    public bool stopPlayer;

    // indicates if player is already saved, so should stop moving after level completed
    public bool playerSaved;
	
	public void SwirrlPlayer()
	{
		// Add torque to let the player swirrle
		this.GetComponent<Rigidbody2D>().AddTorque(300.0f);
	}
	
	/// <summary>
	/// Meant to run from FixedUpdate so the force is applied once per physics step.
	/// </summary>
	public void AccelerometerMove()
	{
		// Movement player'
		if (!stopPlayer)
		{
			Vector3 dir = Vector3.zero;
			// we assume that device is held parallel to the ground
			// as like in real ball picking arcades
			dir.x = Input.acceleration.x;
			dir.y = Input.acceleration.y;
			// A full tilt of 1 on both axes with force 11 pushes with (11, 11) each physics step.
			GetComponent<Rigidbody2D>().AddForce(dir * force);
		}
	}
	
    /// <summary>
    /// Lerp with a growing t reaches the target exactly once t hits 1, about one second after
    /// start, so the equality check does end the loop.
    /// </summary>
    public IEnumerator MovePlayerHome(Vector3 newPosition)
    {
        float timeSinceStarted = 0;
        while (true)
        {
            timeSinceStarted += Time.deltaTime;
            transform.position = Vector3.Lerp(transform.position, newPosition, timeSinceStarted);

            // If the object has arrived, stop the coroutine
            if (transform.position == newPosition)
            {
                yield break;
            }

            // Otherwise, continue next frame
            yield return null;
        }
    }
}
