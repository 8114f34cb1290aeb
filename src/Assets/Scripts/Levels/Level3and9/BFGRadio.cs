/*
 * A pickup of type "BFG". On collection, if the player has no special weapon, it runs a short
 * sequence that gives the weapon.
 */
using UnityEngine;
using System.Collections;

public class BFGRadio : pickup
{

	// Use this for initialization
	void Start ()
	{
		pickupType = "BFG";
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// If the player already holds a special weapon, nothing happens and the base killPickup is not
	/// called, so the pickup stays.
	/// </summary>
	internal override void killPickup ()
	{
		if (!GameVars.Player.GetComponent<PlayerController>().hasSpecialWeapon) {
			StartCoroutine (initFlash ());
		}



	}

	IEnumerator initFlash ()
	{
		
		// The player's collider stays off for the whole 1.5 second sequence, and the foreground
		// camera is hidden during the 1 second pause.
		GameVars.Player.collider2D.enabled = false;
		GameObject FGCam = GameObject.Find ("Foreground Camera");
		if (FGCam) {
			FGCam.GetComponent<Camera> ().enabled = false;
		}
		GameVars.Player.GetComponent<PlayerController>().hasSpecialWeapon = true;
		Instantiate(Resources.Load ("Effects/BFGFlash"));
		GameVars.paused = true;
		Instantiate(Resources.Load ("Pickups/BFG"));
		yield return new WaitForSeconds (1f);
		GameVars.paused = false;
		if (FGCam) {
			FGCam.GetComponent<Camera> ().enabled = true;
		}
		yield return new WaitForSeconds (.5f);
		GameVars.Player.collider2D.enabled = true;
		// The base pickup removal runs only after the collider is restored.
		base.killPickup ();
	}
}
