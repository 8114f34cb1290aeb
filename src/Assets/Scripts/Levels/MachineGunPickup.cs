/*
 * A projectile that flies right at 28 units per second. Once it is 15 units ahead of the player,
 * it spawns three explosions at the right screen edge, at its height and one unit above and below,
 * then destroys itself. Hitting any listed tag marks it dead; Projectile hits also destroy the
 * other object and show sparks, while Charge hits show sparks only. Removal is deferred to
 * LateUpdate.
 */
using UnityEngine;

public class MachineGunPickup : MonoBehaviour
{
	float speed = 28f;
	Vector3 screen;
	internal bool alive = true;

	// Use this for initialization
	void Start ()
	{
		// The screen's world top-right corner is computed once, so later resolution changes are
		// not picked up.
		screen = GameObject.Find ("GUI Camera").GetComponent<Camera> ().ScreenToWorldPoint (new Vector3 (Screen.width, Screen.height, 0f));
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (GameVars.paused == false) {
			transform.Translate (new Vector3 (speed * Time.deltaTime, 0, 0));
			if (transform.position.x > (GameVars.Player.transform.position.x + 15)) {
				// The explosions use screen.x - 0.5 instead of the projectile's own x, so they
				// always appear at the visible edge.
				Instantiate (Resources.Load ("Effects/gunPickupExplosion", typeof(GameObject)), new Vector3 (screen.x - 0.5f, transform.position.y, -7), Quaternion.identity);	
				Instantiate (Resources.Load ("Effects/gunPickupExplosion", typeof(GameObject)), new Vector3 (screen.x - 0.5f, transform.position.y - 1, -7), Quaternion.identity);
				Instantiate (Resources.Load ("Effects/gunPickupExplosion", typeof(GameObject)), new Vector3 (screen.x - 0.5f, transform.position.y + 1, -7), Quaternion.identity);
				Destroy (gameObject);
			}
		}
	}
	
	void OnTriggerEnter2D (Collider2D collision)
	{
		if (collision.gameObject.CompareTag ("Enemy")) {
			killProjectile ();
		}
		if (collision.gameObject.CompareTag ("Obstacle")) {
			killProjectile ();
		}
		if (collision.gameObject.CompareTag ("Mine")) {
			killProjectile ();
		}
		if (collision.gameObject.CompareTag ("Asteroid")) {
			killProjectile ();
		}
		if (collision.gameObject.CompareTag ("Boss")) {
			killProjectile ();
		}
		
		if (collision.gameObject.CompareTag ("Projectile")) {
			Instantiate (Resources.Load ("Effects/Sparks Overlay", typeof(GameObject)), new Vector3 (transform.position.x, transform.position.y, -2), Quaternion.identity);
			// Only enemy projectiles are destroyed as well; Charge objects are left in place.
			Destroy (collision.collider2D.gameObject);
			killProjectile ();
		}
		if (collision.gameObject.CompareTag ("Charge")) {
			Instantiate (Resources.Load ("Effects/Sparks Overlay", typeof(GameObject)), new Vector3 (transform.position.x, transform.position.y, -2), Quaternion.identity);
			killProjectile ();
		}
	}

	void killProjectile ()
	{
		alive = false;
	}
	/// <summary>
	/// Several triggers in one frame only set the flag, so the object is destroyed once here.
	/// </summary>
	void LateUpdate ()
	{
		if(!alive) {
			Destroy(gameObject);
		}
	}
}
