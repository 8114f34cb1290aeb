/*
 * Base class for enemy shots. It moves along its local x axis at speed (7 units/s left by default)
 * and records what it touched. It is marked dead on contact with the player, a shield, a player
 * bullet or an invincible player, or once it is 11 units behind the player, and is destroyed in
 * LateUpdate.
 */
using UnityEngine; using System.Collections;

public class Projectile : MonoBehaviour {

	internal bool isactive;
	/// <summary>
	/// Subclasses overwrite this in their own Start.
	/// </summary>
	internal float	speed				= -7.0f;
	internal bool	alive				= true;
	public	string	deathMethod			= string.Empty;

	public virtual void Start() {
		isactive = true;
	}
	
	// Update is called once per frame	
	public virtual void Update () {
		if(!GameVars.paused && isactive) {
			// Translate moves along the object's local x axis, so a rotated shot moves along its
			// facing direction.
			transform.Translate(new Vector3(speed * Time.deltaTime, 0, 0));
		}
	}

	public virtual void OnTriggerEnter2D(Collider2D collision) {
		if(collision.gameObject.CompareTag("Player") 
		|| collision.gameObject.CompareTag("Shield")
		|| collision.gameObject.CompareTag("PlayerBullet")
		|| collision.gameObject.CompareTag("Invincible")) {
			// Records the tag of whatever stopped the shot.
			deathMethod	= collision.gameObject.tag;
			killProjectile();
		}
	}

	public virtual void LateUpdate() {
		// Has the projectile gone past the left side of the player
		if(!GameVars.paused) {
			// A shot left behind is marked dead, and the check below destroys it in the same call.
			if(transform.position.x < GameVars.Player.transform.position.x - 11) {
				alive = false;
			}
		}

		if(!alive) {
			Destroy(gameObject);
		}
	}

	public virtual void killProjectile() {
		// Only sets the flag. Destruction happens in the next LateUpdate.
		alive = false;
	}
}
