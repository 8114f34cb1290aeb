using UnityEngine;

public class ShieldObj : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void hideShield(){
		renderer.enabled = false;
		transform.parent.collider2D.enabled = false;
	}
	public void hidePlayer(){
		GameVars.Player.renderer.enabled = false;
	}

	public void showPlayer(){
		GameVars.Player.renderer.enabled = true;
	}

}
