/*
 * Plays the boss's upper-body animations. Through its firingSecondary flag it keeps primary
 * animations from interrupting a secondary attack, and it forwards the rocket calls back to
 * Copper.
 */
using UnityEngine; using System.Collections;

public class CopperTorso : MonoBehaviour {
	private Copper			copper;
	// Use this for initialization
	private void Start() {
		copper				= GameObject.Find("Copper").GetComponent<Copper>();
	}
	
	// Update is called once per frame
	private void Update() {
		if(GameVars.paused) {
			GetComponent<Animator>().speed		= 0;
		} else if(GetComponent<Animator>().speed == 0) {
			GetComponent<Animator>().speed		= 1;
		}
	}

	public void playPrimary() {
		// Requests for a primary animation are dropped while a secondary attack is in progress.
		if(!copper.firingSecondary) {
			GetComponent<Animator>().Play("CopperTopPrimary");
		}
	}

	public void playSecondary() {
		// The flag is set before the animation starts, so primary requests made in the meantime
		// are already blocked.
		copper.firingSecondary					= true;
		GetComponent<Animator>().Play("CopperTopSecondary");
	}

	public void playDamage() {
		GetComponent<Animator>().Play("CopperTopDamage");
	}

	public void firePrimaryRocket() {
		copper.firePrimaryRocket();
	}

	public void fireSecondaryRocket() {
		copper.fireSecondaryRocket();
		// Clearing the flag only after the secondary rocket spawns lets primary animations resume.
		copper.firingSecondary					= false;		
	}
}
