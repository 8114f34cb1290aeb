/*
 * Each unpaused frame, maps the player's shield charge onto a numbered Animator state.
 */
using UnityEngine;

public class HUDShield : MonoBehaviour {
	float sCharge = 0;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!GameVars.paused){
		sCharge = GameVars.Player.GetComponent<PlayerController>().ShieldCharge;
		// The charge divided by 3 and rounded picks the state, so 45 gives "s15". A charge of 1
		// rounds to 0, matches no branch and plays nothing.
		if(sCharge != 100 && Mathf.RoundToInt(sCharge/3) < 100 && Mathf.RoundToInt(sCharge/3) > 0)
			transform.GetComponent<Animator>().Play("s"+Mathf.RoundToInt(sCharge/3));
		else if(sCharge <= 0)
			transform.GetComponent<Animator>().Play("s0");
		else if(sCharge >= 100)
			transform.GetComponent<Animator>().Play("s37");
		}
	}
}
