/*
 * Effect that starts at the player's position and then follows only the player's x; its empty
 * LateUpdate replaces the base Effect behaviour.
 */
using UnityEngine;

public class LegionaireShotEffect : Effect
{
	void Start () 
	{
		transform.position=GameVars.Player.GetComponent<PlayerController>().transform.position;
	}

	void Update () 
	{
		transform.position=new Vector3(GameVars.Player.GetComponent<PlayerController>().transform.position.x,
									   transform.position.y,
									   transform.position.z);
	}
	
	public override void LateUpdate()
	{
		
	}
	
}
