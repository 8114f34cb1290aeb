/*
 * Defensive pickup that refills the player's shield to its maximum when collected, or awards 100
 * extra points if the shield is already full. It then spawns an explosion and hands off to the
 * base pickup for scoring and destruction.
 */
using UnityEngine;

public class defensivePickup : pickup {

	internal override void Start () 
	{
		pickupType="Defensive";
	}

	internal override void Update()
	{

	}

	internal override void killPickup()
	{
		if(GameVars.Player.GetComponent<PlayerController>().ShieldCharge!=GameVars.Player.GetComponent<PlayerController>().ShieldChargeMax)
		{
			GameVars.Player.GetComponent<PlayerController>().chargeShield(GameVars.Player.GetComponent<PlayerController>().ShieldChargeMax);
		}
		else
		{
			GameVars.addPoints(100,"extra",string.Empty,string.Empty);
		}
		
		Instantiate(Resources.Load("Effects/pickupDefensiveExplosion",typeof(GameObject)),
						new Vector3(transform.position.x,transform.position.y,transform.position.z),
						Quaternion.identity);
		
		base.killPickup();
	}

}
