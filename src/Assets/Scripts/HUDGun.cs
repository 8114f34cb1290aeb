/*
 * Each unpaused frame, maps the player's gun charge onto a numbered Animator state.
 */
using UnityEngine;

public class HUDGun : MonoBehaviour {
	float gCharge = 0;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!GameVars.paused){
		gCharge = GameVars.Player.GetComponent<PlayerController>().GunCharge;
		// The charge divided by 3 and rounded picks the state, so 45 gives "g15". A charge of 1
		// rounds to 0, matches no branch and plays nothing.
		if(gCharge != 100 && Mathf.RoundToInt(gCharge/3) < 100 && Mathf.RoundToInt(gCharge/3) > 0)
			transform.GetComponent<Animator>().Play("g"+Mathf.RoundToInt(gCharge/3));
		else if(gCharge <= 0)
			transform.GetComponent<Animator>().Play("g1");
		else if(gCharge >= 100)
			transform.GetComponent<Animator>().Play("g37");
		}
	}
}
