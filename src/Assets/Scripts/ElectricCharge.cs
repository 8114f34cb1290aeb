/*
 * Runs the electric charge obstacle. It stays idle with its collider off until the player comes
 * within 20 units, then drifts right at 4 units/s, plays its sound once and turns its collider on.
 * Each player bullet costs one hit point, and direct contact with the player or a shield destroys
 * it at once.
 */
using UnityEngine; using System.Collections;

// Level 5 obstacle
public class ElectricCharge : Obstacle {

	internal bool 		isactive;
	public AudioClip	chargeZap;

	internal override void Start() {
		base.Start();

		// Adds one hit point per difficulty step, then caps the total at 2.
		hitPoints				+= GameVars.difficulty;
		if(hitPoints > 2) {
			hitPoints				= 2;
		}

		// The collider stays off so nothing can hit it before it activates.
		collider2D.enabled		= false;
	}
	
	// Update is called once per frame	
	internal override void Update () {
		if(!GameVars.paused && GameVars.Player) {
			// It keeps drifting on every frame that the player is within range, not only on the
			// first.
			if(GameVars.Player.transform.position.x >= transform.position.x - 20) {
				transform.position		= new Vector3(transform.position.x + 4 * Time.deltaTime, transform.position.y, transform.position.z);
				// isactive only stops the activation sound from restarting each frame.
				if(!isactive) {
					isactive				= true;
					GetComponent<AudioSource>().Play();
				}

				if(!collider2D.enabled) {
					collider2D.enabled		= true;
				}
			}
		}
	}

	internal override void OnTriggerEnter2D(Collider2D collision) {
		if(collision.gameObject.CompareTag("PlayerBullet")) {
			// The zap clip replaces the clip in use before it plays.
			GetComponent<AudioSource>().clip		= chargeZap;
			GetComponent<AudioSource>().Play();

			hitPoints--;
			GetComponent<Animator>().Play("ElectricChargeFlashRed");
			if(hitPoints <= 0) {
				killObstacle();
			}
		}

		// Player has hit the charge!
		if(collision.gameObject.CompareTag("Player") 
		|| collision.gameObject.CompareTag("Shield")
		|| collision.gameObject.CompareTag("NPC")
		|| collision.gameObject.CompareTag("Invincible")) {
			// Contact destroys it no matter how many hit points are left. The audio source is
			// enabled explicitly before the zap plays.
			hitPoints				= 0;
			killObstacle();

			GetComponent<AudioSource>().clip		= chargeZap;
			GetComponent<AudioSource>().enabled		= true;
			GetComponent<AudioSource>().Play();
		}
	}
}
