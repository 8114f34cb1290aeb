/*
 * The gun part is named "BFGGun" so BFG can find it. fireBFG launches two BFGShots, one angled up
 * and one angled down, and plays the fire animation. resetAnimation returns the gun to its
 * stationary pose, and enableGun spawns a shockwave at the player and flags the BFG object.
 */
using UnityEngine;

public class BFGGun : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		name = "BFGGun";
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	/// <summary>
	/// Shots start 0.3 ahead of and 0.85 above or below the given point; for example (10, 2) gives
	/// (10.3, 2.85) and (10.3, 1.15).
	/// </summary>
	public void fireBFG (float x = 0f, float y = 0f)
	{
		GameObject upperShot = Instantiate (Resources.Load ("Pickups/BFGShot", typeof(GameObject)), new Vector3 (x + 0.3f, y + .85f, -6), Quaternion.identity) as GameObject;
		upperShot.GetComponent<BFGShot> ().init (1f);
		GameObject lowerShot = Instantiate (Resources.Load ("Pickups/BFGShot", typeof(GameObject)), new Vector3 (x + 0.3f, y - .85f, -6), Quaternion.identity) as GameObject;
		lowerShot.GetComponent<BFGShot> ().init (-1f);
		GetComponent<Animator> ().Play ("BFGFire");
	}

	public void resetAnimation ()
	{
		GetComponent<Animator> ().Play ("BFGStationary");
	}

	/// <summary>
	/// This needs an object named "BFG" with a BFG component to be present.
	/// </summary>
	public void enableGun ()
	{
		Instantiate (Resources.Load ("Effects/Shockwave", typeof(GameObject)), new Vector3 (GameVars.Player.transform.position.x, GameVars.Player.transform.position.y, -1.55f), Quaternion.identity);	
		GameObject.Find ("BFG").GetComponent<BFG> ().enableGun ();
	}
}
