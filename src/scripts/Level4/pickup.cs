/*
 * Base pickup that drifts right at 3.5 units per second while unpaused. On touching the player or
 * shield, it records that tag as deathMethod, scores pointValue under pickupType and destroys
 * itself. A pickup that ends up more than 11 units behind the player is destroyed without scoring.
 */
using UnityEngine;

public class pickup : MonoBehaviour {

	internal int pointValue=1;
	internal string pickupType="Pickup";
	public string deathMethod=string.Empty;

	internal virtual void Start () 
	{
		
	}

	internal virtual void Update()
	{
		if(!GameVars.paused)
		{
			transform.position=new Vector3(transform.position.x + 3.5f*Time.deltaTime, 
									   	   transform.position.y, 
									   	   transform.position.z);
		}

	}
	
	internal virtual void OnTriggerEnter2D(Collider2D collision)
	{
		if(!GameVars.ending)
		{
			if(collision.gameObject.CompareTag("Player")  || collision.gameObject.CompareTag("Shield") )
			{
				deathMethod=collision.gameObject.tag;
				killPickup();
			}
		}
	}

	internal virtual void killPickup()
	{
		GameVars.addPoints(pointValue,pickupType,this.name,deathMethod);
		Destroy(gameObject);
	}

	internal virtual void LateUpdate()
	{
		if(!GameVars.paused)
		{
			if((transform.position.x) < (GameVars.Player.transform.position.x -11) )
			{
				Destroy(gameObject);
			}
		}
	}

}
