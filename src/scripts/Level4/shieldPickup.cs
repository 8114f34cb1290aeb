/*
 * Pickup with an empty Update that, when killed, adds a shield and spawns oneUpEffect at its
 * position before the base kill.
 */
using UnityEngine;

public class shieldPickup : pickup {

	// Update is called once per frame

	internal override void Update()
	{

	}

	internal override void killPickup()
	{
		GameVars.addShield();
		
		Instantiate(Resources.Load("Effects/oneUpEffect",typeof(GameObject)),
						new Vector3(transform.position.x,transform.position.y,transform.position.z),
						Quaternion.identity);	

		base.killPickup();
	}

}
