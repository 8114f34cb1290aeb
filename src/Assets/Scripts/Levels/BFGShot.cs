/*
 * A BFG projectile that travels diagonally, up for direction 1 and down for -1. When it passes the
 * top or bottom bound taken from the main camera's Level screenRef, it spawns a large explosion
 * just inside that edge and dies. Touching any of the listed tags also kills it, and the actual
 * Destroy is deferred to LateUpdate through the alive flag.
 */
using UnityEngine;

public class BFGShot : MonoBehaviour
{
	public float direction = 1f;
	public float speed = 3f;
	private float xDir;
	private float yDir;
	bool alive = true;

	// Use this for initialization
	void Start ()
	{
		// 0.4886922 radians is about 28 degrees, the same angle init rotates the sprite by, so
		// xDir is about 0.883 and yDir about ±0.469.
		xDir = Mathf.Cos (.4886922f * direction);
		yDir = Mathf.Sin (.4886922f * direction);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (GameVars.paused == false) {
			// X is scaled by 20 and y by 8, so the path is flatter than the sprite's angle; at
			// speed 3 it moves about 53 units per second across and 11.3 vertically.
			float posX = transform.position.x + xDir * Time.deltaTime * 20 * speed;
			float posY = transform.position.y + yDir * Time.deltaTime * 8 * speed;
			transform.position = new Vector3 (posX, posY, transform.position.z);
		}
		
		// The bounds check runs even while paused, and uses ±screenRef.y as the screen edges.
		if ((yDir < 0 && transform.position.y < (Camera.main.GetComponent<Level> ().screenRef.y * -1f)) || (yDir > 0 && transform.position.y > Camera.main.GetComponent<Level> ().screenRef.y)) {
			detonate ();
		}
	}

	/// <summary>
	/// This is called straight after Instantiate, before Start runs, and Start later recomputes the
	/// same directions from the stored value.
	/// </summary>
	public void init (float direction)
	{
		this.direction = direction;
		xDir = Mathf.Cos (.4886922f * direction);
		yDir = Mathf.Sin (.4886922f * direction);
		transform.Rotate (new Vector3 (0, 0, direction * 28));
	}

	void OnTriggerEnter2D (Collider2D collision)
	{
		if (collision.gameObject.CompareTag ("Enemy")) {
			killBullet ();
		}
		if (collision.gameObject.CompareTag ("Obstacle")) {
			killBullet ();
		}
		if (collision.gameObject.CompareTag ("Mine")) {
			killBullet ();
		}
		if (collision.gameObject.CompareTag ("Asteroid")) {
			killBullet ();
		}
		if (collision.gameObject.CompareTag ("Boss")) {
			killBullet ();
		}
		
		if (collision.gameObject.CompareTag ("Projectile")) {
			killBullet ();
		}
		if (collision.gameObject.CompareTag ("Charge")) {
			killBullet ();
		}
	}
	
	public void detonate ()
	{
		if (yDir < 0) {
			// The explosion is placed one unit inside the edge the shot crossed.
			Instantiate (Resources.Load ("Effects/BFGLargeExplosion", typeof(GameObject)), new Vector3 (transform.position.x, (Camera.main.GetComponent<Level> ().screenRef.y * -1f) + 1, -2f), Quaternion.identity);
		} else {
			Instantiate (Resources.Load ("Effects/BFGLargeExplosion", typeof(GameObject)), new Vector3 (transform.position.x, (Camera.main.GetComponent<Level> ().screenRef.y) - 1, -2f), Quaternion.identity);
		}
		killBullet ();
	}
	
	/// <summary>
	/// Each call spawns an Explosion5, and the object is only removed at the end of the frame.
	/// </summary>
	public void killBullet ()
	{
		alive = false;
		Instantiate (Resources.Load ("Effects/Explosion5", typeof(GameObject)), new Vector3 (transform.position.x, transform.position.y, -2f), Quaternion.identity);
	}
	void LateUpdate ()
	{
		if(!alive) {
			Destroy(gameObject);
		}
	}
}
