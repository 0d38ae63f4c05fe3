/*
 * Drives Rene, the main player, by device tilt on each physics step. Thorns and SickRene cost
 * health, friends add it, and the sprite follows the health band. A shared isHurt flag ignores
 * further damage for 3 seconds after a hit. At zero health Rene stops and hands off to the
 * camera's fade. GameWon freezes Rene, slides it to the goal and notifies the level controller.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class RenePlayer : Players
{
    public static bool gameWon;
    public static bool gameLost;
    public static bool fallInHole;

    // objects
    public GameObject levelController;

    // symbolic heart objects
    public GameObject herz1;
    public GameObject herz2;
    public GameObject herz3;

    // images of player
    public Sprite[] playerSprites;
	
    // Health Indicator
    public int health;

    private Animation anim;
    private Rigidbody2D rigidBody;

	private bool isHurt;

    void Start()
    {
		// Reset on each scene start. gameWon is static, so a won flag from the previous level
		// would otherwise block GameWon.
		health = 100;
		
        force = 11f;
        stopPlayer = false;
        gameWon = false;
        isHurt = false;
        anim = GetComponent<Animation>();
        rigidBody = GetComponent<Rigidbody2D>();
    }

    void FixedUpdate()
    {
        // Adds tilt x/y times force 11 as a force, unless stopPlayer is set.
        AccelerometerMove();
    }

    public void GameWon(Vector2 pos)
    {
        // The static gameWon guard makes repeated goal entries do nothing.
        if (!gameWon)
        {
            gameWon = true;
            GetComponent<SpriteRenderer>().sprite = playerSprites[0];
            SoundManager.instance.PlaySoundFx(SoundFxFile.Rene_Yippey, transform.position);
            // Zeroing velocity and setting stopPlayer keep physics and tilt input from fighting
            // the slide toward the goal.
            rigidBody.velocity = new Vector2(0, 0);
            anim.Play();
            stopPlayer = true;
            // The Vector2 goal converts to a Vector3 with z = 0.
            StartCoroutine(MoveReneHome(pos));
            levelController.GetComponent<LevelController>().GameWon();
        }
    }

    IEnumerator StopRene(float delay)
    {
        yield return new WaitForSeconds(delay);
        rigidBody.constraints = RigidbodyConstraints2D.FreezePosition;
    }

    IEnumerator MoveReneHome(Vector3 newPosition)
    {
        float timeSinceStarted = 0;
        while (true)
        {
            timeSinceStarted += Time.deltaTime;
            // t grows by deltaTime each frame and Lerp starts from the current position, so the
            // move eases in and reaches the target once t hits 1, after about one second. Unity's
            // Vector3 == tolerates tiny differences, so the loop then ends.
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

    public void LoadLevel(string name, float delay)
    {
        StartCoroutine(LoadAfterDelay(name, delay));
    }

    IEnumerator LoadAfterDelay(string levelName, float delay)
    {
        yield return new WaitForSeconds(delay);
        SceneManager.LoadScene(levelName);
    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "Dornen")
        {
            // Thorns cost 10 health. For example, 100 becomes 90, which still shows sprite 0.
            DecreaseHealth(10);
        }
    }

    public void SickRene()
    {
        GetComponent<Rigidbody2D>().AddTorque(80);
        DecreaseHealth(5, true);
    }

    public void DecreaseHealth(int value, bool isSick = false)
    {
		// Hits within the 3-second hurt window are ignored. After a fatal hit isHurt stays set, so
		// later hits do nothing.
		if(!isHurt)
		{
			isHurt = true;
			// either play thumb sound or sick sound
			if(isSick){
				SoundManager.instance.PlaySoundFx(SoundFxFile.Rene_Schlecht_1, transform.position);
			}else{
				SoundManager.instance.PlaySoundFx(SoundFxFile.Rene_Aua, transform.position);
			}
			health = health - value;

			// Sprite bands: above 80 uses sprite 0, above 60 sprite 1, above 40 sprite 2, above 10
			// sprite 3, otherwise sprite 4. For example, health 55 shows sprite 2.
			if (health > 80){
                GetComponent<SpriteRenderer>().sprite = playerSprites[0];
            }else if (health > 60){
                GetComponent<SpriteRenderer>().sprite = playerSprites[1];
            }else if (health > 40){
                GetComponent<SpriteRenderer>().sprite = playerSprites[2];
            }else if (health > 10){
                GetComponent<SpriteRenderer>().sprite = playerSprites[3];
            }else if (health <= 10){
                GetComponent<SpriteRenderer>().sprite = playerSprites[4];
            }

			if (health <= 0){
				GameLost();
			}else{
				// The sick sprite overrides the band sprite until HurtProgress restores it 3
				// seconds later.
				if(isSick){
					// render image being sick and inactive
                	GetComponent<SpriteRenderer>().sprite = playerSprites[5];
				}
				StartCoroutine(HurtProgress(isSick));
			}
		}
    }

    IEnumerator HurtProgress(bool isSick)
    {
        yield return new WaitForSeconds(3.0f);
        isHurt = false;
        // return to normal state image if player is being sick
        if(isSick){
            if (health > 80){
                GetComponent<SpriteRenderer>().sprite = playerSprites[0];
            }else if (health > 60){
                GetComponent<SpriteRenderer>().sprite = playerSprites[1];
            }else if (health > 40){
                GetComponent<SpriteRenderer>().sprite = playerSprites[2];
            }else if (health > 10){
                GetComponent<SpriteRenderer>().sprite = playerSprites[3];
            }else if (health <= 10){
                GetComponent<SpriteRenderer>().sprite = playerSprites[4];
            }
        }
    }

    public void IncreaseHealth(int value)
    {
        health = health + value;
        // Health is capped at 100: 90 + 25 = 115 becomes 100 and shows sprite 0. No hurt-window
        // check applies here.
        if (health > 100)
        {
            health = 100;
        }
		
		if (health > 80){
                GetComponent<SpriteRenderer>().sprite = playerSprites[0];
            }else if (health > 60){
                GetComponent<SpriteRenderer>().sprite = playerSprites[1];
            }else if (health > 40){
                GetComponent<SpriteRenderer>().sprite = playerSprites[2];
            }else if (health > 10){
                GetComponent<SpriteRenderer>().sprite = playerSprites[3];
            }else if (health <= 10){
                GetComponent<SpriteRenderer>().sprite = playerSprites[4];
            }
    }

    public void ShowHearts()
    {
        herz1.SetActive(true);
        // Each heart shows for 0.4 s in turn, herz1 then herz2 then herz3, and all are hidden
        // after about 1.2 s. Each step starts the next coroutine.
        StartCoroutine(ShowNextHeart());
    }

    IEnumerator ShowNextHeart()
    {
        yield return new WaitForSeconds(0.4f);
        if (herz1.activeSelf)
        {
            herz1.SetActive(false);
            herz2.SetActive(true);
            StartCoroutine(ShowNextHeart());
        }
        else if (herz2.activeSelf)
        {
            herz2.SetActive(false);
            herz3.SetActive(true);
            StartCoroutine(ShowNextHeart());
        }
        else
        {
            herz3.SetActive(false);
        }
    }

    void GameLost()
    {
        // stop movement
        rigidBody.velocity = new Vector2(0, 0);
        stopPlayer = true;

        // get camera object
        GameObject camera = GameObject.FindGameObjectWithTag("MainCamera");

        // Finds the camera by its MainCamera tag and passes the scene name LevelLostMenu to its
        // CameraVignette fade.
        camera.GetComponent<CameraVignette>().FadeOut("LevelLostMenu");
    }
}
