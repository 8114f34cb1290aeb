/*
 * Runs the invincibility window from a Yam pickup: it follows the player, lowers the music and
 * counts down once per unpaused second. It then clears invincibility, restores the level's music
 * volume and destroys itself.
 */
using UnityEngine;

public class YamPower : MonoBehaviour {

	private int timer=7;

	void Start () 
	{

		Camera.main.GetComponent<AudioSource>().volume=0.07f;
		InvokeRepeating("powerup",1,1);

	}

	void powerup () 
	{
		if(!GameVars.paused)
		{
			timer--;
		}
		if(timer<=0)
		{
			GameVars.Player.GetComponent<PlayerController>().playerInvincible=false;
			Camera.main.GetComponent<AudioSource>().volume=Camera.main.GetComponent<Level>().musicVolume;
			Destroy(gameObject);
		}
	}

	void Update()
	{
		transform.position=new Vector3(GameVars.Player.transform.position.x,
									   GameVars.Player.transform.position.y,
									   transform.position.z);
	}

}
