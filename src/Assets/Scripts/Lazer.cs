/*
 * Moves a basic enemy shot in the direction set by xDir and yDir. It is removed when it touches
 * the player, a shield, an NPC, a player bullet or an invincible player, or once it is 11 units
 * behind the player.
 */
using UnityEngine; using System.Collections;

// Level 1 starting projectile
public class Lazer : MonoBehaviour {

	internal bool isactive;
	public float	xDir;
	public float	yDir;
	internal float	speedX				= -0.7f;
	internal float	speedY				= 0.7f;
	internal bool	alive				= true;

	// Use this for initialization
	public virtual void Start() {
		isactive = true;
	}
	
	// Update is called once per frame	
	public virtual void Update () {
		if(!GameVars.paused && isactive) {
			// Moves at 8 units/s per unit of direction, with x inverted. For example, xDir 1 and
			// yDir 0.5 at a 0.02 s frame move it 0.16 left and 0.08 up.
			float x	= transform.position.x + xDir * -1 * Time.deltaTime * 8;
			float y = transform.position.y + yDir * Time.deltaTime * 8;

			transform.position = new Vector3(x, y, transform.position.z);
		}
	}

	public virtual void OnTriggerEnter2D(Collider2D collision) {
		if(collision.gameObject.CompareTag("Player") 
		|| collision.gameObject.CompareTag("Shield")
		|| collision.gameObject.CompareTag("NPC")
		|| collision.gameObject.CompareTag("PlayerBullet")
		|| collision.gameObject.CompareTag("Invincible")) {
			// Player bullets cancel this shot as well.
			killProjectile();
		}
	}

	public virtual void LateUpdate() {
		// Has the projectile gone past the left side of the player
		if(!GameVars.paused) {
			if(transform.position.x < GameVars.Player.transform.position.x - 11) {
				Destroy(gameObject);
			}
		}

		// Destruction is deferred to LateUpdate so the trigger handler only has to set a flag.
		if(!alive) {
			Destroy(gameObject);
		}
	}

	public virtual void killProjectile() {
		alive = false;
	}
}
