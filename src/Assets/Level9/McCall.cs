/*
 * Keeps a rock-dodging companion locked to the player's x, rising while the player thrusts and
 * otherwise sinking to minY, and moves a tether object to the player's height. Each rock that hits
 * it costs a hit point and draws a row of X markers. At zero hit points, Update starts a coroutine
 * that kills the player, hides this object for 0.4 seconds and then restores full hit points. The
 * alive flag stops that coroutine from running again on later frames while hit points stay at
 * zero.
 */
using UnityEngine;
using System.Collections;

public class McCall : MonoBehaviour {

	bool up;
	float speed;
	float floor;
	
	GameObject tether;
	int hitPoints=1;
	int maxHitPoints=3;
	
	bool alive=true;
	
	float minY=-2.8f;
	
	void Start()
	{
		hitPoints=maxHitPoints;
		alive=true;
		speed=5f;
		tether=GameObject.Find("Tether");
		if(GameVars.Player!=null)
		{
			transform.position=new Vector2(GameVars.Player.transform.position.x + 5 - GameVars.Player.GetComponent<PlayerController>().currentX ,-3.08f) ;
		}
	}
	
	void OnTriggerEnter2D(Collider2D collision)
	{
		if(collision.gameObject.CompareTag("Rock"))
		{
			hitPoints--;
			Camera.main.GetComponent<Level9>().totalRocksHit++;
			// Draws one X for each hit taken so far, stepping 1.725644 leftward from x 0. After
			// the second hit (hitPoints 1), i runs 0 and 1, giving markers at x 0 and -1.725644.
			for(int i=0;i<(maxHitPoints-hitPoints);++i)
			{			
				GameObject death = (GameObject)Instantiate(Resources.Load("Effects/BigX",typeof(GameObject)), 
					                                       new Vector3(-1.725644f*i, 0.204362f, 0), 
					                                       Quaternion.identity);
				death.layer=17;
			}
			
			collision.gameObject.GetComponent<RiverRock>().killRock();
		}
	}

	void Update () 
	{
		if(!GameVars.paused)
		{
			if(hitPoints<=0)
			{
				StartCoroutine(killMcCall());
			}
		}
	}
	
	void LateUpdate()
	{
		if(!GameVars.paused)
		{
			if(GameVars.Player!=null)
			{
				float YTarget=transform.position.y;
				
				// Climbs only while the player thrusts, is above floor and is more than 3 units
				// above this object; the climb rate grows with the player's height.
				if(GameVars.Player.GetComponent<PlayerController>().thruster && GameVars.Player.transform.position.y > floor && transform.position.y < GameVars.Player.transform.position.y -3)
				{
					YTarget+= (GameVars.Player.transform.position.y  -floor + speed/2)*Time.deltaTime;
				}
				else
				{
					// Otherwise sinks at speed per second, clamped so it never drops below minY.
					if(transform.position.y - speed*Time.deltaTime > minY)
					YTarget-=speed*Time.deltaTime;
					else
					YTarget=minY;
				}
				
				transform.position=new Vector3(GameVars.Player.transform.position.x,YTarget,transform.position.z);
			}
		}
		
		// This runs even while paused, whenever the player is below y 0.
		if(GameVars.Player.transform.position.y <0)
		{
			tether.transform.position=new Vector2(transform.position.x,GameVars.Player.transform.position.y);
		}
		
	}
	
	IEnumerator killMcCall()
	{
		if(alive==true)
		{
			alive=false;
			
			Instantiate(Resources.Load("Prefabs/Level9/McCallDeath",typeof(GameObject)), 
					    new Vector3(transform.position.x, transform.position.y, transform.position.z), 
				        Quaternion.identity);
			GameObject.Find("Player").GetComponent<PlayerController>().killPlayer();
			
			GetComponent<Renderer>().enabled=false;
			GetComponent<Collider2D>().enabled=false;
			
			// Stays hidden and without collision for 0.4 seconds, then comes back with full hit
			// points.
			yield return new WaitForSeconds(0.4f);
			
			GetComponent<Renderer>().enabled=true;
			GetComponent<Collider2D>().enabled=true;
			hitPoints=maxHitPoints;
			alive=true;
		}
	}
}
