/*
 * Pickup whose positive pickUpType is reported to the Level4 controller on player or shield
 * contact; any other value only shows the collect effect. Base handling then scores and destroys
 * it. A player bullet destroys only typed pickups, and that still scores through killPickup.
 */
using UnityEngine;

public class levelPickup : pickup {

	public bool isGood=true;
	public int pickUpType=-1;

	internal override void Start () 
	{
		base.Start();
	}

	internal override void OnTriggerEnter2D(Collider2D collision)
	{
		if(!GameVars.ending)
		{
			if(collision.gameObject.CompareTag("Player")  || collision.gameObject.CompareTag("Shield") )
			{
				if(pickUpType>0)
				{
					Camera.main.GetComponent<Level4>().addPickup(pickUpType,isGood);
				}
				else
				{
					GameObject explosion = (GameObject)Instantiate(Resources.Load("Prefabs/Level4/Collect Element",typeof(GameObject)),
				   											   new Vector3(transform.position.x,transform.position.y+1.5f,transform.position.z),
				  											   Quaternion.identity);
					explosion.layer=16;
				}
			}
		}
		
		if(!GameVars.ending)
		{
			if(collision.gameObject.CompareTag("PlayerBullet")&& pickUpType>0)
			{
				collision.gameObject.GetComponent<PlayerRocket>().killBullet();
				
				killPickup();
			}
		}
		
		base.OnTriggerEnter2D(collision);
	}

	internal override void LateUpdate()
	{
		if(!GameVars.paused)
		{
			// Base LateUpdate destroys the object under the same condition right after, so each
			// pickup is counted as missed once.
			if(transform.position.x < (GameVars.Player.transform.position.x - 11)  )
			{
				Camera.main.GetComponent<Level>().addMissedCollectible();
			}
		}
		
		base.LateUpdate();
	}
}
