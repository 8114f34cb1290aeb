using UnityEngine; using System.Collections;

// Level 1 tutorial enemy
public class EnemyTutorial : MonoBehaviour {

	public string 	deathEffect;
	public int		deathEffectMin;
	public int		deathEffectMax;

	internal bool 	isactive;
	public 	bool	colliding;

	internal float 	activeStartPosition	= 15.0f;
	internal int 	pointValue 			= 1;
	public 	int 	hitPoints 			= 1;

	// Use this for initialization
	public virtual void Start() {

	}
	
	// Update is called once per frame	
	public virtual void Update() {

		if(!GameVars.paused && !isactive && GameVars.Player) {
			if(GameVars.Player.transform.position.x >= transform.position.x - activeStartPosition) {
				isactive				= true;
				collider2D.enabled		= true;
			}
		}
	}

	internal virtual void OnTriggerEnter2D(Collider2D collision) {
		// do we hit our basic enemy?
		if(collision.gameObject.CompareTag("PlayerBullet")) {
			killEnemy();
		}

		// Player has hit the enemy!
		if(collision.gameObject.CompareTag("Player") 
		|| collision.gameObject.CompareTag("Shield")
		|| collision.gameObject.CompareTag("NPC")) {
			killEnemy();
		}
	}

	public virtual void killEnemy() {
		// Create death effect at the position, destroy the game object
		if(deathEffectMin == 0 && deathEffectMax == 0) {
			Instantiate(Resources.Load("Effects/" + deathEffect , typeof(GameObject)), new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
		} else {
			Instantiate(Resources.Load("Effects/" + deathEffect + Random.Range(deathEffectMin, deathEffectMax) , typeof(GameObject)), new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
		}

		Destroy(gameObject);
	}
}
