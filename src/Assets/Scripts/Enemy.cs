/*
 * Base class for basic enemies. Each enemy stays inert, with its collider off, until the player is
 * within activeStartPosition of it. Player bullets cost it hit points and make it flash red, and
 * direct contact with the player, a shield, an NPC or an invincible player kills it outright.
 * killEnemy spawns an effect and awards points but only marks the enemy dead; LateUpdate then
 * destroys it, or destroys it as missed once it falls 11 units behind the player. Monkey and
 * Raptor override the movement and the death handling.
 */
using UnityEngine; using System.Collections;

// Level 1 enemy
public class Enemy : MonoBehaviour {

	public string 	deathEffect;
	public int		deathEffectMin;
	public int		deathEffectMax;

	internal bool 	isactive;
	public	bool	colliding;
	private bool 	isred;
	private bool	flashing;

	/// <summary>
	/// How far left of this enemy the player must be, in world units, before it activates.
	/// </summary>
	internal float 	activeStartPosition	= 15.0f;
	internal int 	pointValue 			= 1;
	public 	int 	hitPoints 			= 1;
	internal bool	alive 				= true;
	public	string	deathMethod			= string.Empty;

	public virtual void Start() {
		// Points are fixed from the hit points before the difficulty bonus. For example, 3 hit
		// points give 3 points, and difficulty 3 then raises the hit points to 4.
		pointValue *= hitPoints;
		// The null check lets enemies without a collider use this base class.
		if(collider2D) {
			collider2D.enabled	= false;
		}

		if(GameVars.difficulty > 2) {
			hitPoints++;
		}
	}
	
	// Update is called once per frame	
	public virtual void Update() {

		// Activation happens once. After that, Update does nothing in the base class.
		if(!GameVars.paused && !isactive && GameVars.Player) {
			if(GameVars.Player.transform.position.x >= transform.position.x - activeStartPosition) {
				isactive				= true;
				if(collider2D) {
					collider2D.enabled		= true;
				}
			}
		}
	}

	internal virtual void OnTriggerEnter2D(Collider2D collision) {
		// Stops a dead enemy from taking hits or scoring again before LateUpdate destroys it.
		if(!alive) {
			return;
		}
		// do we hit our basic enemy?
		if(collision.gameObject.CompareTag("PlayerBullet")) {
			if(!flashing) {
				flashing = true;
				// Flashes every 0.2 s: the first call turns the sprite red and the next turns it
				// white and cancels the timer, so each burst is one red blink.
				InvokeRepeating("flash", 0f, 0.2f);
			}

			hitPoints--;
			if(hitPoints <= 0) {
				// The tag of whatever caused the death is passed to GameVars.addPoints.
				deathMethod		= collision.gameObject.tag;
				killEnemy();
			}
		}

		// Player has hit the enemy!
		if(collision.gameObject.CompareTag("Player") 
		|| collision.gameObject.CompareTag("Shield")
		|| collision.gameObject.CompareTag("NPC")
		|| collision.gameObject.CompareTag("Invincible")) {
			hitPoints			= 0;
			deathMethod			= collision.gameObject.tag;
			killEnemy();
		}
	}

	public virtual void killEnemy() {
		alive = false;
		
		// Create death effect at the position, destroy the game object
		if(deathEffectMin == 0 && deathEffectMax == 0) {
			Instantiate(Resources.Load("Effects/" + deathEffect , typeof(GameObject)), new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
		} else {
			Instantiate(Resources.Load("Effects/" + deathEffect + Random.Range(deathEffectMin, deathEffectMax) , typeof(GameObject)), new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
		}

		GameVars.addPoints(pointValue, "Enemy", name, deathMethod);
	}

	public virtual void LateUpdate() {
		// Has the enemy gone past the left side of the player
		if(!GameVars.paused && GameVars.Player) {
			// Counted as missed and removed once it is 11 units behind the player.
			if(transform.position.x < GameVars.Player.transform.position.x - 11) {
				GameVars.levelEnemiesMissed++;
				Destroy(gameObject);
			}
		}

		// Dead enemies are destroyed here, at the end of the frame in which they died.
		if(!alive) {
			Destroy(gameObject);
		}
	}

	/*
	 * Called on invoke when hit so that the enemy can flash red
	 */
	internal void flash() {
		// Toggled on each invoke, so every second call restores the white colour and ends the
		// flash.
		isred = !isred;
		if(isred) {
			GetComponent<SpriteRenderer>().color	= new Color(1, 0, 0, 1);	
		} else {
			GetComponent<SpriteRenderer>().color	= new Color(1, 1, 1, 1);
			flashing = false;
			CancelInvoke("flash");
		}
	}
}
