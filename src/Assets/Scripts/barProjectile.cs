/*
 * Hazard that moves left at a per-instance speed while bobbing and spinning. It is destroyed when
 * it falls to -3.5, ends up 11 units behind the player, or touches the shield or player. Touching
 * the player reports a hit to the Level4 controller and spawns hit effects, while touching the
 * shield only spawns a burst.
 */
using UnityEngine;

public class barProjectile : MonoBehaviour {

	internal float offset=0;
	internal float finalOffset=0;
	internal float rotateSpeed;
	/// <summary>
	/// The int overload of Random.Range excludes its maximum, so each of these is 3, 4 or 5.
	/// </summary>
	internal float maxX=Random.Range(3,6);
	internal float maxY=Random.Range(3,6);

	void Start()
	{
		rotateSpeed=Random.Range(0.01f,2f);
	}

	void Update () 
	{
		if(GameVars.paused) {
			return;
		}
		float targetX=transform.position.x - maxX*Time.deltaTime;
		float targetY=transform.position.y;
		
		offset+=Time.deltaTime;
		// The per-frame step is cos of elapsed time, so y traces a sine wave of amplitude maxY.
		finalOffset=Mathf.Cos(offset)*maxY*Time.deltaTime*1f;
		targetY+=finalOffset;

		transform.position=new Vector3(targetX,targetY,transform.position.z);

		if(targetY + finalOffset <= -3.5F)
		{
			killPickup();
		}	

		transform.Rotate(Vector3.back * (Time.deltaTime + rotateSpeed)); 

	}

	void OnTriggerEnter2D(Collider2D collision)
	{
		if(collision.gameObject.CompareTag("Shield"))
		{
			Instantiate(Resources.Load("Effects/coinExplosion",typeof(GameObject)),
						new Vector3(transform.position.x,transform.position.y,transform.position.z),
						Quaternion.identity);
						
			killPickup();
		}
		if(collision.gameObject.CompareTag ("Player"))
	    {
			Camera.main.GetComponent<Level4>().hitPlayer(false);

			Instantiate(Resources.Load("Effects/coinExplosion",typeof(GameObject)),
						new Vector3(transform.position.x,transform.position.y,transform.position.z),
						Quaternion.identity);
	        
			Instantiate(Resources.Load("Effects/BigX",typeof(GameObject)),
						new Vector3(transform.position.x,transform.position.y,transform.position.z),
						Quaternion.identity);
						
	        killPickup();
		}
	}
	
	public virtual void LateUpdate()
	{
		if(!GameVars.paused)
		{
			if(transform.position.x < (GameVars.Player.transform.position.x -11) )
			{
				Destroy(gameObject);
			}
		}
	}

	public void killPickup()
	{
		Destroy(gameObject);
	}
}
