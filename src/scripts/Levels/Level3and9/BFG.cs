/*
 * A special-weapon carrier named "BFG" that slides forward from 4 units behind the player. Once it
 * passes 0.43 units ahead, it plays the rotate animation on BFGGun and the shrink animation on
 * Boost, once, and then holds its offset. A countdown from 11 drops once per unpaused second. At
 * zero, or on touching any listed tag, it clears the player's hasSpecialWeapon, spawns an
 * explosion and destroys itself.
 */
using UnityEngine;

public class BFG : MonoBehaviour
{
	bool rotated = false;
	bool gunEnabled = false;
	float speed = 10f;
	float pos = -4f;
	float targetpos = 5f;
	int timer = 11;

	// Use this for initialization
	void Start ()
	{
		// The fixed name lets BFGGun.enableGun find this object by name.
		name = "BFG";
		transform.position = new Vector3 (GameVars.Player.transform.position.x, GameVars.Player.transform.position.y, transform.position.z);
		// The first tick comes after one second, so the weapon lasts about 11 unpaused seconds.
		InvokeRepeating ("startCountdown", 1, 1);
	}

	void startCountdown ()
	{
		if (!GameVars.paused) {
			timer--;
		}
		if (timer <= 0) {
			destroyGun ();
		}
	}

	// Update is called once per frame
	void Update ()
	{
		if (!rotated && transform.position.x < (GameVars.Player.transform.position.x + .43f)) {
			// pos grows 10 units per second, so it takes about 0.44 seconds to go from -4 to past
			// 0.43.
			pos += speed * Time.deltaTime;
		} else if (transform.position.x > (GameVars.Player.transform.position.x + .43f) && !rotated) {
			GameObject.Find ("BFGGun").GetComponent<Animator> ().Play ("BFGRotate");
			GameObject.Find ("Boost").GetComponent<Animator> ().Play ("BFGBoostShrink");
			rotated = true;
		}
		
		// The object follows the player every frame; after rotation pos stops changing, which
		// fixes the offset.
		transform.position = new Vector3 (GameVars.Player.transform.position.x + pos, GameVars.Player.transform.position.y, transform.position.z);
	}

	public void enableGun ()
	{
		gunEnabled = true;
	}

	public void destroyGun ()
	{
		// The flag is cleared so another BFG radio can grant the weapon again.
		GameVars.Player.GetComponent<PlayerController>().hasSpecialWeapon = false;
		Instantiate (Resources.Load ("Effects/BFGExplosion", typeof(GameObject)), new Vector3 (transform.position.x, transform.position.y, -5.5f), Quaternion.identity);
		Destroy (gameObject);
	}
	
	void OnTriggerEnter2D (Collider2D collision)
	{
		if (collision.gameObject.CompareTag ("Enemy")) {
			destroyGun ();


		}
		if (collision.gameObject.CompareTag ("Obstacle")) {
			destroyGun ();
		}
		if (collision.gameObject.CompareTag ("Mine")) {
			destroyGun ();
		}
		if (collision.gameObject.CompareTag ("Asteroid")) {
			destroyGun ();
		}
		if (collision.gameObject.CompareTag ("Boss")) {
			destroyGun ();
		}
		
		if (collision.gameObject.CompareTag ("Projectile")) {
			destroyGun ();
		}
		if (collision.gameObject.CompareTag ("Charge")) {
			destroyGun ();
		}
	}
}
