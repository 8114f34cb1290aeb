/*
 * Follows the player's x and y at z = -9 every frame, and can show or hide the player's renderer,
 * switch the player to skin 5, or destroy itself.
 */
using UnityEngine;

public class TransformationEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Start copies the player's full position, z included, and the first Update then forces z
		// to -9.
		transform.position = GameVars.Player.GetComponent<PlayerController>().transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = new Vector3(GameVars.Player.GetComponent<PlayerController>().transform.position.x, GameVars.Player.GetComponent<PlayerController>().transform.position.y, -9f);
	}
	public void showSkin(){
		GameVars.Player.renderer.enabled = true;
	}
	public void hideSkin(){
		GameVars.Player.renderer.enabled = false;
	}
	void transformEffect(){
		GameVars.Player.GetComponent<PlayerController>().setSkin(5);
	}
	void killEffect(){
		Destroy (this.gameObject);
	}
}
