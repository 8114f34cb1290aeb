using UnityEngine;

public class topbottomPanel : MonoBehaviour
{
	// Top Bottom has to be created before this can really be set
	GameObject TBCamera;

	// Use this for initialization
	void Start ()
	{
		TBCamera = GameObject.Find("TopBottom Camera");
	
	}
	
	// Update is called once per frame
	void Update ()
	{
			
	}
	public virtual void LateUpdate(){
		if(TBCamera && GameVars.paused == false) {
			if(transform.position.x < TBCamera.transform.position.x - 20) {
				Destroy(gameObject);
			}	
		}
		
	}
}
