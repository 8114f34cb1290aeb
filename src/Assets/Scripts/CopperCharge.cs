/*
 * Controls the boss's charge effect. It freezes its animator while the game is paused. Its colour
 * setters choose which colour the next primary rocket uses, and fireSecondary runs the secondary
 * attack: it stops Copper's timers, starts the torso's secondary animation, hides the charge for
 * 1.5 s, then restarts the charge animation and Copper's timers.
 */
using UnityEngine; using System.Collections;

public class CopperCharge : MonoBehaviour {
	private CopperTorso		copperTorso;
	private Copper			copper;

	private void Start() {
		copperTorso				= GameObject.Find("CopperTorso").GetComponent<CopperTorso>();
		copper			= GameObject.Find("Copper").GetComponent<Copper>();
	}

	// Update is called once per frame
	private void Update() {
		// Animator speed 0 freezes the animation while paused. Speed is set back to 1 only if it
		// was 0.
		if(GameVars.paused) {
			GetComponent<Animator>().speed		= 0;
		} else if(GetComponent<Animator>().speed == 0) {
			GetComponent<Animator>().speed		= 1;
		}
	}

	public void setBlue() {
		// Sets the animator state name that Copper.firePrimaryRocket plays on the next primary
		// rocket it spawns.
		copper.CopperPrimaryColor			= "CopperFire1";
	}

	public void setYellow() {
		copper.CopperPrimaryColor			= "CopperFire2";
	}

	public void setRed() {
		copper.CopperPrimaryColor			= "CopperFire3";
	}

	public void playSecondary() {
		StartCoroutine(fireSecondary());
	}

	public void secondaryComplete() {
		copper.initAttack();
	}

	public IEnumerator fireSecondary() {
		copper.stopAttack();
		copperTorso.playSecondary();
		// The charge stays invisible for 1.5 s while the torso plays its secondary animation.
		renderer.enabled				= false;
		yield return new WaitForSeconds(1.5f);
		renderer.enabled				= true;
		GetComponent<Animator>().Play("CopperCharge");
		// Restarts the jump and fire timers with fresh random periods.
		copper.initAttack();
	}
}
