/*
 * A destructible obstacle that gains one extra hit point when difficulty is above 2, with its
 * point value scaled by its hit points. Each player bullet removes one hit point, and contact with
 * the Player, Shield, NPC or Invincible tags kills it at once. On death it spawns the Effects/
 * prefab named by deathEffect and awards points through GameVars.addPoints. If it falls 11 units
 * behind the player, it counts as missed.
 */
using UnityEngine;

public class Obstacle : MonoBehaviour
{
	public string deathEffect;
	public int hitPoints = 1;
	internal int pointValue = 1;
	internal bool alive = true;
	public string deathMethod = "";

	// Use this for initialization
	internal virtual void Start ()
	{
		if (GameVars.difficulty > 2) {
			hitPoints++;
		}
		// For example, 2 hit points at difficulty 3 become 3, giving a pointValue of 3.
		pointValue *= hitPoints;
	}
	
	// Update is called once per frame
	internal virtual void Update ()
	{
	}
	
	internal virtual void OnTriggerEnter2D (Collider2D collision)
	{
		// This guard stops a second trigger in the same frame from killing the obstacle again and
		// awarding points twice before LateUpdate destroys it.
		if (!alive) {
			return;
		}
		if (collision.gameObject.CompareTag ("PlayerBullet")) {
				hitPoints--;
			if (hitPoints <= 0) {
				// The killer's tag is recorded and passed on to addPoints.
				deathMethod = collision.gameObject.tag;
				killObstacle ();
			}
		}
		
		if (collision.gameObject.CompareTag ("Player") || collision.gameObject.CompareTag ("Shield") || collision.gameObject.CompareTag ("NPC") || collision.gameObject.CompareTag ("Invincible")) {
			hitPoints = 0;
			deathMethod = collision.gameObject.tag;
			killObstacle ();
		}
	}

	public virtual void killObstacle ()
	{
		Instantiate (Resources.Load ("Effects/" + deathEffect, typeof(GameObject)), new Vector3 (transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
		GameVars.addPoints (pointValue, "Obstacle", name, deathMethod);
		alive = false;
	}
	/// <summary>
	/// Destruction is deferred to here, so killObstacle leaves the object alive until the end of
	/// the frame.
	/// </summary>
	public virtual void LateUpdate ()
	{
		if (GameVars.paused == false) {
			if (transform.position.x < (GameVars.Player.transform.position.x - 11)) {
				GameVars.levelObstaclesMissed++;
				Destroy (gameObject);
			}
		}
		if (alive == false) {
			Destroy (gameObject);
		}
	}
	

}
