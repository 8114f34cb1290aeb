/*
 * Coin whose score scales with coinType: coinType 5 turns the base pointValue of 1 into 5.
 * Collecting it spawns a burst before base scoring and destruction.
 */
using UnityEngine;

public class coin : pickup {

	public int coinType;

	internal override void Start () 
	{
		base.Start();
		pointValue=pointValue*coinType;
		pickupType="Coin";
	}

	internal override void Update()
	{

	}

	internal override void killPickup()
	{
		Instantiate(Resources.Load("Effects/coinExplosion",typeof(GameObject)),
						new Vector3(transform.position.x,transform.position.y,transform.position.z),
						Quaternion.identity);	

		base.killPickup();
	}

}
