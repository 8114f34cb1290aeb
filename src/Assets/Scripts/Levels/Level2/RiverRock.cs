/*
 * The rock's collider stays off until the player comes within 25 units on x. At that point it is
 * enabled once and a WatchOut warning is spawned. The rock is destroyed when the player is more
 * than 6 units past it, or after killRock spawns an explosion and clears alive.
 */
using UnityEngine;

public class RiverRock : MonoBehaviour
{
	bool isactive = false;
	Texture2D jumpBtn;
	Texture2D jumpBtnRoll;
	GUIStyle jumpBtnStyle;
	internal bool alive = true;

	// Use this for initialization
	void Start ()
	{
		GetComponent<Collider2D>().enabled = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (isactive == false && GameVars.Player) {	
			// For example, a rock at x 100 activates when the player reaches x 75.
			if (GameVars.Player.transform.position.x >= (transform.position.x - 25)) {
				isactive = true;
				if (GetComponent<Collider2D>().enabled == false) {
					GetComponent<Collider2D>().enabled = true;
				}
				Instantiate (Resources.Load ("Prefabs/Level9/WatchOut", typeof(GameObject)));
			}
		}
		if (GameVars.paused == false && isactive) {
			transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
		}
	}
	

	void OnGUI ()
	{
	}

	public void killRock ()
	{
		Instantiate (Resources.Load ("Effects/Ship Piece Explosion3", typeof(GameObject)), new Vector3 (transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
		alive = false;
	}

	/// <summary>
	/// Removal happens here rather than in killRock, so a killed rock survives until the end of
	/// that frame.
	/// </summary>
	public virtual void LateUpdate ()
	{
		if (GameVars.paused == false && GameVars.Player) {
			if (transform.position.x < (GameVars.Player.transform.position.x - 6)) {
				Destroy (gameObject);
			}
		}
		if (alive == false) {
			Destroy (gameObject);
		}
	}
}
