/*
 * Moves the boss's secondary shot left at 15.8 units/s and spawns a flash effect once when it
 * starts. It freezes its animator while paused. Hitting a shield depletes the shield, and hitting
 * the player kills the player; either way the shot is removed.
 */
using UnityEngine; using System.Collections;

public class CopperSecondary : Projectile {
	public GameObject		Copper;
	private Camera			MainCam;	

	// Use this for initialization
	public override void Start() {
		speed				= -15.8f;
		MainCam				= GameObject.Find("Main Camera").camera;	
		// Spawned once, at the prefab's own position, with no position passed.
		Instantiate(Resources.Load("Effects/BlueShiftFlash"));
	}
	
	// Update is called once per frame
	public override void Update() {
		if(!GameVars.paused) {
			transform.Translate(new Vector3(speed * Time.deltaTime, 0, 0));

			// Removed once it is 9 units left of the camera's x.
			if(transform.position.x < MainCam.transform.position.x - 9) {
				Destroy(gameObject);
			}
		}

		// This pause handling runs every frame, whether or not the shot moved.
		if(GameVars.paused) {
			GetComponent<Animator>().speed		= 0;
		} else if(GetComponent<Animator>().speed == 0) {
			GetComponent<Animator>().speed		= 1;
		}
	}

	public override void OnTriggerEnter2D(Collider2D collision) {
		// The shield and player checks are separate, so each tag gets its own handling.
		if(collision.gameObject.CompareTag("Shield")) {
			killProjectile();
			GameVars.Player.GetComponent<PlayerController>().depleteShield();
		}

		if(collision.gameObject.CompareTag("Player")) {
			collision.gameObject.GetComponent<PlayerController>().killPlayer();
			killProjectile();
		}
	}
}
