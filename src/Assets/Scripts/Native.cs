/*
 * The level's boss target. The first player bullet that hits it while the game is unpaused plays a
 * sound and the death animation, turns it 90° around z and tells Level the boss is dead.
 */
using UnityEngine; using System.Collections;

public class Native : MonoBehaviour {
	bool		hit;

	// Use this for initialization
	private void Start() {
	
	}
	
	// Update is called once per frame
	private void Update() {
	
	}

	internal virtual void OnTriggerEnter2D(Collider2D collision) {
		// hit is never reset, so only the first hit counts.
		if(collision.gameObject.CompareTag("PlayerBullet") && !GameVars.paused && !hit) {
			GetComponent<AudioSource>().Play();

			hit			= true;
			transform.GetComponent<Animator>().Play("NativeDeath");
			// -90 degrees about z turns it clockwise.
			transform.Rotate(new Vector3(0, 0, -90));

			GameObject.Find("Main Camera").GetComponent<Level>().killBoss();
		}
	}
}
