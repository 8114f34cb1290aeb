/*
 * While unpaused, the NPC pins itself 4.5 units ahead of the player at a fixed height. Every 0.2
 * seconds it spawns a ReggieFire one unit ahead and skips shots while the game is paused.
 */
using UnityEngine;

public class ReggieNPC : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		InvokeRepeating ("fire", 0.2f, 0.2f);
	}

	void LateUpdate ()
	{
		if (GameVars.paused == false) {
			transform.position = new Vector3 (GameVars.Player.transform.position.x + 4.5f, -3.093278f, 0);
		}
	}

	void fire ()
	{
		if (GameVars.paused == false) {
			Instantiate (Resources.Load ("Prefabs/Level10/ReggieFire", typeof(GameObject)), new Vector3 (transform.position.x + 1, transform.position.y - 0.1f, -1), Quaternion.identity);
		}
	}
}
