/*
 * Extra-life pickup that adds a life and spawns an explosion, a blueShiftOmicron player prefab and
 * a screen flash, then scores and destroys itself through the base pickup.
 */
using UnityEngine;

public class blueShiftPickup : pickup {

	internal override void Update()
	{

	}

	internal override void killPickup()
	{

		GameVars.addLife();
		Instantiate(Resources.Load("Effects/blueShiftExplosion",typeof(GameObject)),
						new Vector3(transform.position.x,transform.position.y,transform.position.z),
						Quaternion.identity);	
		Instantiate(Resources.Load("Prefabs/Player/blueShiftOmicron"));
		Instantiate(Resources.Load("Effects/BlueShiftFlash"));

		base.killPickup();
	}

}
