/*
 * Runs a fast projectile that flies right at 20 units/s. Each frame it checks against the main
 * camera's right edge, and once past it, it spawns a bottle off screen and a hit marker at the
 * right edge of the GUI camera's view, then destroys itself.
 */
using UnityEngine; using System.Collections;

public class FastPitch : MonoBehaviour {
	internal Vector3		screen;

	// Use this for initialization
	private void Start() {
	
	}
	
	// Update is called once per frame
	private void Update() {
		// Recomputed every frame, so the edge follows the main camera as it moves.
		screen							= GameObject.Find("Main Camera").GetComponent<Camera>().ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));
			
		transform.position				= new Vector3(transform.position.x + 20 * Time.deltaTime, transform.position.y, transform.position.z);

		if(transform.position.x > screen.x) {
			explode();
		}
	}

	private void explode() {
		// The integer Random.Range places the bottle 4 to 7 units past the edge, at y -3.5 and z
		// -9.5.
		Instantiate(Resources.Load("Prefabs/Level4/DeathBottle", typeof(GameObject)), new Vector3(screen.x + Random.Range(4, 8), -3.5f, -9.5f), Quaternion.identity);
		// screen is reused for the GUI camera's corner, so Blam appears 1 unit inside that
		// camera's right edge, at the projectile's height.
		screen							= GameObject.Find("GUI Camera").GetComponent<Camera>().ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));

		Instantiate(Resources.Load("Prefabs/Level4/Blam", typeof(GameObject)), new Vector3(screen.x - 1, transform.position.y, 0), Quaternion.identity);
		Destroy(gameObject);
	}
}
