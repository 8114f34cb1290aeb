/*
 * Moves a shot along its local x axis while the game is unpaused and removes it in LateUpdate,
 * either once it has hit an object with one of the listed tags or once it passes 9 units to the
 * right of the main camera. Collisions only clear alive, and the object is destroyed in
 * LateUpdate.
 */
using UnityEngine;

public class PlayerRocket : MonoBehaviour {
	public Camera MainCam;
	//SPEED OF THE SHOT
	public float speed = 25.0f;
	//WHETHER BULLET IS ALIVE OR NOT
	internal bool alive=true;
	
	public virtual void Start()
	{
		MainCam = GameObject.Find("Main Camera").camera;
	}

	void OnTriggerEnter2D(Collider2D collision)
	{
		if(collision.gameObject.CompareTag("Enemy")){
			killBullet ();
		}
		if(collision.gameObject.CompareTag("Obstacle")){
			killBullet ();
		}
		if(collision.gameObject.CompareTag("Mine")){
			killBullet ();
		}
		if(collision.gameObject.CompareTag("Asteroid")){
			killBullet ();
		}
		if(collision.gameObject.CompareTag("Boss")){
			killBullet ();
		}
		// Hits on Projectile and Charge tags also spawn a spark effect at the shot's position, at
		// z = -2.
		if(collision.gameObject.CompareTag("Projectile")){
			Instantiate(Resources.Load("Effects/Sparks Overlay", typeof(GameObject)), new Vector3(transform.position.x, transform.position.y, -2), Quaternion.identity);
			killBullet ();
		}
		if(collision.gameObject.CompareTag("Charge")){
			Instantiate(Resources.Load("Effects/Sparks Overlay", typeof(GameObject)), new Vector3(transform.position.x, transform.position.y, -2), Quaternion.identity);
			killBullet ();
		}
	}
		
	public virtual void Update()
	{
		if (!GameVars.paused) {
			//MOVING THE BULLET
			transform.Translate( new Vector3(speed* Time.deltaTime,0,0) );
		}
	}
	
	//KILLING THE BULLET
	public void killBullet()
	{
		alive=false;
	}
	
	void LateUpdate () {
		if (!GameVars.paused) {
			// The off-screen check is skipped while paused, but a dead shot is still destroyed
			// then.
			if (transform.position.x > MainCam.transform.position.x + 9) {
				Destroy (this.gameObject);
			}
		}
		if (alive == false) {
			Destroy (this.gameObject);		
		}
	}
}
