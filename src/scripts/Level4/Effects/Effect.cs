using UnityEngine;

public class Effect : MonoBehaviour {

	// Effects left behind the player go away
	public virtual void LateUpdate()
	{
		if(!GameVars.paused)
		{
			if(transform.position.x < (GameVars.Player.transform.position.x - 11))
			{
				Destroy(gameObject);
			}
		}
	}
}
