/*
 * Offensive pickup that upgrades the player's weapon and spawns an explosion when collected. It
 * then hides itself, turns off its collider so it cannot be collected again, and plays its sound.
 * It is scored and destroyed only 4 seconds later.
 */
using UnityEngine;
using System.Collections;

public class offensivePickup : pickup {

	internal override void Start () 
	{

		pickupType="Offensive";
	}

	internal override void Update()
	{

	}

	internal override void killPickup()
	{
		GameVars.Player.GetComponent<PlayerController>().fireUpgrade();
		
		Instantiate(Resources.Load("Effects/pickupOffensiveExplosion",typeof(GameObject)),
						new Vector3(transform.position.x,transform.position.y,transform.position.z),
						Quaternion.identity);
		
		StartCoroutine(killPickupTimer());
	}
	
	internal IEnumerator killPickupTimer()
	{
		GetComponent<Renderer>().enabled=false;
		GetComponent<Collider2D>().enabled=false;
		GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(4f);
		base.killPickup();
	}

}
