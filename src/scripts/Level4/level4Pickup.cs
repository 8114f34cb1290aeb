/*
 * Level4 collectible that stays put until the player comes within activeStartPosition units in x,
 * then drifts right and sinks at a random per-instance rate. When the player or shield touches a
 * good pickup, it reports to the Level4 controller and scores. A bad pickup reports only when the
 * player touches it, spawning damage effects, and just explodes against the shield. A player
 * bullet is consumed and removes the pickup without reporting or scoring. Any pickup that ends up
 * 11 units behind the player is destroyed.
 */
using UnityEngine;

public class level4Pickup : MonoBehaviour {

	public bool isGood=true;
	public int pickUpType=-1;

	internal bool isactive = false;
	internal float speed=0;
	
	internal int pointValue=1;
	internal string pickupType="Pickup";
	
	/// <summary>
	/// Distance in x ahead of the player at which motion begins: a pickup at x 40 starts moving
	/// once the player reaches x 25.
	/// </summary>
	internal float activeStartPosition=15;
	
	internal virtual void Start () 
	{
		// randomize offset for parallax effect
		speed=Random.Range(0.3f,1f);
		
		isactive=false;
	}

	internal virtual void Update()
	{
		// check if we are ready to start moving
		if(!GameVars.paused&&!isactive && GameVars.Player!=null)
		{
			if(GameVars.Player.transform.position.x >=transform.position.x-activeStartPosition)
			isactive=true;
			
		}
		if(!GameVars.paused)
		{
			// Motion is gated by this distance test itself, not by isactive.
			if(GameVars.Player.transform.position.x >=transform.position.x-activeStartPosition)
			{
				// Moves right at 3.5 units per second and down at speed; with speed 0.5 at 60 fps,
				// it falls about 0.0083 per frame.
				transform.position=new Vector3(transform.position.x + 3.5f*Time.deltaTime, 
											   transform.position.y - (speed*Time.deltaTime), 
											   transform.position.z);
			}
		}
	}
	
	internal virtual void OnTriggerEnter2D(Collider2D collision)
	{
		if(!GameVars.ending)
		{
			if(collision.gameObject.CompareTag("Player")  || collision.gameObject.CompareTag("Shield") )
			{
				if(isGood==true)
				{
					
					// The collect effect appears 1.5 units above the pickup.
					GameObject explosion = (GameObject)Instantiate(Resources.Load("Prefabs/Level4/Collect Element",typeof(GameObject)),
															   new Vector3(transform.position.x,transform.position.y+1.5f,transform.position.z),
															   Quaternion.identity);
															   
					explosion.layer=16;
					Camera.main.GetComponent<Level4>().addPickup(pickUpType,isGood);
					
					GameVars.addPoints(pointValue,"Pickup",this.name,string.Empty);
				}
				else
				{
					if(collision.gameObject.CompareTag("Shield"))
					{
						Instantiate(Resources.Load("Prefabs/Level4/pickupExplosion",typeof(GameObject)),
									new Vector3(transform.position.x,transform.position.y,transform.position.z),
									Quaternion.identity);
					}
					
					if(collision.gameObject.CompareTag("Player"))
					{
						
						Camera.main.GetComponent<Level4>().addPickup(pickUpType,isGood);
						
						Instantiate(Resources.Load("Prefabs/Level4/badExplosion",typeof(GameObject)),
									new Vector3(transform.position.x,transform.position.y,transform.position.z),
									Quaternion.identity);
									
						Instantiate(Resources.Load("Effects/BigX",typeof(GameObject)),
												new Vector3(transform.position.x,transform.position.y,transform.position.z),
												Quaternion.identity);
					}
						
				}
				killPickup();
				
			}
			
		}
		
		if(!GameVars.ending)
			{
				// Shooting a pickup removes it without calling addPickup or addPoints, whether it
				// is good or bad.
				if(collision.gameObject.CompareTag("PlayerBullet"))
				{
					collision.gameObject.GetComponent<PlayerRocket>().killBullet();
					
					
					Instantiate(Resources.Load("Prefabs/Level4/pickupExplosion",typeof(GameObject)),
								new Vector3(transform.position.x,transform.position.y,transform.position.z),
								Quaternion.identity);
					
					killPickup();
				}
			}
	}

	internal virtual void LateUpdate()
	{
		if(!GameVars.paused)
		{
			if(transform.position.x < (GameVars.Player.transform.position.x -11) )
			{
				Destroy(gameObject);
			}
		}
	}

	internal virtual void killPickup()
	{
		Destroy(gameObject);
	}

}
