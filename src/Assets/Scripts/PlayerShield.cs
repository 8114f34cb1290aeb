/*
 * Keeps a shield on the player's position and ties its collider to whether the shield graphic is
 * visible. enableShield(true) shows the graphic, enables the collider and plays "ShieldIn" and a
 * sound. enableShield(false) only plays "ShieldOut", and the renderer and collider stay on until
 * hideShield turns them off. The shieldEnabled flag makes each transition run once per change.
 * Start must find an object named "ShieldObj" before the other methods use it.
 */
using UnityEngine;

public class PlayerShield : MonoBehaviour {
	private CircleCollider2D shieldCollider;
	private bool shieldEnabled;
	private GameObject shieldObj;
	// Use this for initialization
	void Start () {
		shieldEnabled=false;
		shieldCollider = GetComponent<CircleCollider2D>();
		shieldObj = GameObject.Find ("ShieldObj");
		shieldObj.renderer.enabled = false;
	}

	void OnTriggerEnter2D(Collider2D collision)
	{
		if(collision.gameObject.CompareTag("Enemy")){
		}
		if(collision.gameObject.CompareTag("Obstacle")){
		}
		if(collision.gameObject.CompareTag("Asteroid")){
		}
		if(collision.gameObject.CompareTag("Mine")){
		}
	}
	
	
	// Update is called once per frame
	void Update () {
		if (shieldObj && !GameVars.paused) {
			// While unpaused, the circle collider follows the graphic's visibility each frame, so
			// hiding the renderer elsewhere also stops collisions.
			if(!shieldObj.renderer.enabled){
				shieldCollider.enabled = false;
			}else{
				shieldCollider.enabled = true;
			}
			// On level 6 the shield sits 0.2 units right of the player; otherwise it is centred on
			// the player, keeping its own z.
			if (GameVars.currentLevel != 6) {
				transform.position = new Vector3 (GameVars.Player.transform.position.x, GameVars.Player.transform.position.y, transform.position.z);
			} else {
				transform.position = new Vector3 (GameVars.Player.transform.position.x + .2f, GameVars.Player.transform.position.y, transform.position.z);

			}
		}
	}

	public void enableShield(bool e){
		if (shieldObj && e && !shieldEnabled) {
			shieldEnabled = true;
			shieldObj.renderer.enabled = e;
			collider2D.enabled = e;
			shieldObj.GetComponent<Animator> ().Play ("ShieldIn");
			// The sound starts only if it isn't already playing, so a repeat enable doesn't
			// restart it.
			if(!GetComponent<AudioSource>().isPlaying){
				GetComponent<AudioSource>().Play ();
			}
		}
		if (shieldObj && !e && shieldEnabled) {
			shieldEnabled = false;
			shieldObj.GetComponent<Animator>().Play("ShieldOut");

		}
	}

	public void hideShield(){
		shieldObj.renderer.enabled = false;
		collider2D.enabled = false;
	}

}
