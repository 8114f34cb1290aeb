/*
 * A flying enemy. Once active, it flies left at a random speed while bobbing up and down on a
 * cosine curve, loops its sound, and enables its animator as it nears the player. On death it
 * awards points and spawns an explosion and a blood effect; Enemy.LateUpdate does the destroying.
 */
using UnityEngine; using System.Collections;

// Level 8 enemy
public class Monkey : Enemy {
	private float		speed;
	private float		targetY;
	/// <summary>
	/// Phase of the bob in seconds. Starting at 1 makes cos(pi*tick) = -1, so the first movement is
	/// downward.
	/// </summary>
	private float		tick				= 1.0f;
	private bool		soundPlaying;

	// Use this for initialization
	public override void Start() {
		base.Start();
		speed						= Random.Range(7.0f, 10.0f);
	}
	
	// Update is called once per frame	
	public override void Update () {
		base.Update();

		if(!GameVars.paused && isactive) {
			// Play looping sound
			if(!soundPlaying) {
				playSound();
			}

			// Set once, on the first active frame. The smallest possible value is 8, so it is
			// never recalculated.
			if(targetY == 0) {
				// For example, player y -2 and a random value of 10 give a bob strength of 12.
				targetY		= (Mathf.Abs(GameVars.Player.transform.position.y) + Random.Range(8.0f, 14.0f));
			}

			tick			+= Time.deltaTime;
			// The vertical speed follows a 2 s cosine cycle: at tick 1 it is -targetY units/s, at
			// 1.5 it is 0, and at 2 it is +targetY.
			float y 		= Mathf.Cos(Mathf.PI*tick) * targetY * Time.deltaTime;
			transform.position		= new Vector3(transform.position.x - Time.deltaTime * speed, transform.position.y + y, transform.position.z);

			if(transform.position.x <= GameVars.Player.transform.position.x + 6.5f) {
				// The animator starts only once the monkey is within 6.5 units right of the
				// player.
				GetComponent<Animator>().enabled	= true;
			}
		}
	}

	// Destroy monkey, play appropriate animation
	public override void killEnemy() {
		// Overrides the base death, so the deathEffect fields are not used. Setting alive to false
		// lets the inherited LateUpdate destroy it.
		GameVars.addPoints(pointValue, "Enemy", name, deathMethod);
		Instantiate(Resources.Load("Prefabs/Level8/MonkeyExplosion" , typeof(GameObject)), new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
		Instantiate(Resources.Load("Effects/Blood" + Random.Range(7, 13) , typeof(GameObject)), new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
		alive				= false;
	}

	// play gliding sound
	public void playSound() {
		// The flag ensures the sound starts only once.
		if(!soundPlaying) {
			soundPlaying	= true;
			GetComponent<AudioSource>().Play();
		}
	}
}
