/*
 * Grants invincibility by spawning a YamPower timer; while the player is already invincible,
 * touching it does nothing and it stays.
 */
using UnityEngine;

public class YamPickup : pickup {

	void Start () 
	{
		pickupType="Yam";
	}

	void Update()
	{

	}

	internal override void killPickup()
	{
		if(!GameVars.Player.GetComponent<PlayerController>().playerInvincible)
		{
			GameVars.Player.GetComponent<PlayerController>().playerInvincible=true;
			Object.Instantiate(Resources.Load("Pickups/YamPower"));
			base.killPickup();
		}
	}
}
