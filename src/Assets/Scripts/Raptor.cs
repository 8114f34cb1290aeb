/*
 * A running enemy. Once active, it runs left at a random speed and loops its sound. When the
 * player comes within its jump distance, it hops on a cosine curve, never dropping below its
 * starting height. On death it awards points and spawns an explosion and a blood effect;
 * Enemy.LateUpdate does the destroying.
 */
using UnityEngine; using System.Collections;

// Level 8 enemy
public class Raptor : Enemy {
	private float		speed;
	private float		tick;
	/// <summary>
	/// Used as a distance: hopping starts once the player's x is within this many units left of the
	/// raptor.
	/// </summary>
	private float		jumpTime;
	private float		jumpHeight;
	private float		minGround;
	private bool		soundPlaying;

	// Use this for initialization
	public override void Start() {
		soundPlaying				= false;
		base.Start();
		// Between 5.5 and 15.5 units, so each raptor starts hopping at a different distance.
		jumpTime					= Random.Range(5.5f, 15.5f);
		speed 						= Random.Range(2.5f, 6.5f);
		tick 						= 0;
		// The integer overload gives 6 to 9.
		jumpHeight					= Random.Range(6, 10);
		// The start height is the floor for every hop.
		minGround					= transform.position.y;
	}
	
	// Update is called once per frame	
	public override void Update () {
		base.Update();

		if(!GameVars.paused && isactive) {
			// Play looping sound
			if(!soundPlaying) {
				playSound();
			}

			if(GameVars.Player) {
				if(GameVars.Player.transform.position.x >= transform.position.x - jumpTime) {
					// tick counts down from 0, so cos(pi*tick) starts at 1 and the raptor rises
					// first. The rise lasts 0.5 s and climbs about jumpHeight/pi; for example, 8
					// gives about 2.5 units.
					tick			-= Time.deltaTime;
					float y 		= transform.position.y + Mathf.Cos(Mathf.PI*tick) * jumpHeight * Time.deltaTime;
					// On the falling half of the cycle it is held at its start height until the
					// cosine turns positive again, 2 s after the last rise began.
					if(y < minGround) {
						y				= minGround;
					}

					transform.position		= new Vector3(transform.position.x - Time.deltaTime * speed, y, transform.position.z);
				} else {
					// Outside hopping range it only runs left.
					transform.position			= new Vector3(transform.position.x - Time.deltaTime * speed, transform.position.y, transform.position.z);
				}
			} else {
				// Without a player it still runs left, but never hops.
				transform.position			= new Vector3(transform.position.x - Time.deltaTime * speed, transform.position.y, transform.position.z);
			}
		}
	}

	// Destroy raptor, play appropriate animation
	public override void killEnemy() {
		// Overrides the base death, so the deathEffect fields are not used. Setting alive to false
		// lets Enemy.LateUpdate destroy it.
		GameVars.addPoints(pointValue, "Enemy", name, deathMethod);
		Instantiate(Resources.Load("Prefabs/Level8/RaptorExplosion" , typeof(GameObject)), new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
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
