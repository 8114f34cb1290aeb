/*
 * Moves the boss's primary rocket left at 12 units/s while the game is not paused, and destroys it
 * once it is 9 units left of the main camera's x.
 */
using UnityEngine; using System.Collections;

public class CopperRocket : Projectile {
	public GameObject		Copper;
	private Camera			MainCam;	

	// Use this for initialization
	public override void Start() {
		// Negative speed moves the rocket left, because Translate works in local space.
		speed				= -12.0f;
		MainCam				= GameObject.Find("Main Camera").camera;		
	}
	
	// Update is called once per frame
	public override void Update() {
		if(!GameVars.paused) {
			transform.Translate(new Vector3(speed * Time.deltaTime, 0, 0));

			if(transform.position.x < MainCam.transform.position.x - 9) {
				Destroy(gameObject);
			}
		}
	}
}
