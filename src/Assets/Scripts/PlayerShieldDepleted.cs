using UnityEngine;

public class PlayerShieldDepleted : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (!GameVars.paused) {
			transform.position = new Vector3 (GameVars.Player.transform.position.x, GameVars.Player.transform.position.y, transform.position.z);
		}
	}
	public void killEffect(){
		Destroy (this.gameObject);
	}
}
