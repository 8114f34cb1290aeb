/*
 * Effect that holds a camera-relative x, 10 units left of the camera plus the player's targetX and
 * playerOffset. Meanwhile it falls 3.5 units per second from the player's height.
 */
using UnityEngine;

public class BikeExplosion : MonoBehaviour {

	GameObject mainCam;
	
	float speed=3.5f;
	
	// Use this for initialization
	void Start () 
	{
		mainCam=GameObject.Find("Main Camera");
		
		// LateUpdate repeats this x each frame, so x tracks the camera while y only falls.
		transform.position=new Vector3(mainCam.transform.position.x - ( 10 ) + GameVars.Player.GetComponent<PlayerController>().targetX + GameVars.Player.GetComponent<PlayerController>().playerOffset,
									   GameVars.Player.transform.position.y, 
									   transform.position.z);
									   

	}
	
	void LateUpdate() 
	{
		
		transform.position=new Vector3(mainCam.transform.position.x - ( 10 ) + GameVars.Player.GetComponent<PlayerController>().targetX + GameVars.Player.GetComponent<PlayerController>().playerOffset,
									   transform.position.y - (speed*Time.deltaTime), 
									   transform.position.z);
									   
	}
	
	
	void killEffect()
	{
		Destroy(gameObject);
	}
}
