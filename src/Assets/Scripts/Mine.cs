/*
 * Runs a drifting mine. It activates when the player comes within 15 units, then sinks at a random
 * speed. Contact with the player or a shield, or enough bullets, triggers an explosion and awards
 * points; LateUpdate destroys it then, or counts it as missed once it falls 11 units behind the
 * player.
 */
using UnityEngine; using System.Collections;

public class Mine : MonoBehaviour {
	internal bool isactive;
	internal int pointValue 			= 1;
	internal int hitPoints 				= 1;
	/// <summary>
	/// Sinking speed in units/s, chosen at random between 0.4 and 1.0.
	/// </summary>
	internal float speed				= Random.Range(0.4f, 1.0f);
	internal bool	alive 				= true;
	public	string	deathMethod			= string.Empty;

	private void Start() {
		// The collider stays off until activation, so it cannot be hit early.
		collider2D.enabled	= false;

		if(GameVars.difficulty > 2) {
			hitPoints++;
		}
	}
	
	/// <summary>
	/// Stops a mine that has already exploded from scoring twice before LateUpdate removes it.
	/// </summary>
	private void OnTriggerEnter2D(Collider2D collision) {
		if(!alive) {
			return;
		}
		// Player has hit the mine!
		if(collision.gameObject.CompareTag("Player") 
		|| collision.gameObject.CompareTag("Shield")
		|| collision.gameObject.CompareTag("NPC")
		|| collision.gameObject.CompareTag("Invincible")) {
			// Contact kills it outright, whatever its hit points.
			hitPoints				= 0;
			deathMethod				= collision.gameObject.tag;
			killMine();
		}

		// do we hit our mine?
		if(collision.gameObject.CompareTag("PlayerBullet")) {
			hitPoints--;
			if(hitPoints <= 0) {
				deathMethod		= collision.gameObject.tag;
				killMine();
			}
		}
	}

	// Update is called once per frame
	private void Update() {
		if(!GameVars.paused && GameVars.Player) {
			if(GameVars.Player.transform.position.x >= transform.position.x - 15) {
				collider2D.enabled		= true;
				isactive				= true;
			}
		}

		// The physics body is put to sleep each frame while paused.
		if(rigidbody2D && GameVars.paused) {
			rigidbody2D.Sleep();
		}

		// It sinks only after activation and while unpaused.
		if(isactive && !GameVars.paused) {
			transform.position	= new Vector3(transform.position.x, transform.position.y - speed * Time.deltaTime, transform.position.z);	
		}
	}

	public virtual void killMine() {
		// Only marks the mine dead. LateUpdate destroys it in the same frame.
		alive = false;
		Instantiate(Resources.Load("Effects/MineExplosion" , typeof(GameObject)), new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
		GameVars.addPoints(pointValue, "Enemy", name, deathMethod);
	}

	public virtual void LateUpdate() {
		// Has the mine gone past the left side of the player
		if(!GameVars.paused) {
			if(transform.position.x < GameVars.Player.transform.position.x - 11) {
				GameVars.levelEnemiesMissed++;
				Destroy(gameObject);
			}
		}

		if(!alive) {
			Destroy(gameObject);
		}
	}

	public void playSound() {
		// Plays nothing until the mine is active, and nothing while paused.
		if(isactive && !GameVars.paused) {
			GetComponent<AudioSource>().Play();
		}
	}
}
