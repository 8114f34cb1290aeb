using UnityEngine;

public class ForegroundPanel : MonoBehaviour {
	
	GameObject FGCamera;
	
	// Use this for initialization
	void Start () {
		
		FGCamera = GameObject.Find("Foreground Camera");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public virtual void LateUpdate ()
	{
		if(FGCamera && !GameVars.paused)
		{
			if(transform.position.x < (FGCamera.transform.position.x - 20))
			{
				Destroy(gameObject);
			}
		}
	}
}
