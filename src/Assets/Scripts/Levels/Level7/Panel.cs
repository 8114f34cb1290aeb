using UnityEngine;

public class Panel : MonoBehaviour {
	// Bg has to be created before this can really be set
	 GameObject BGCamera;
	
	// Use this for initialization
	void Start () {
		BGCamera = GameObject.Find("Background Camera");
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public virtual void LateUpdate(){
        if(BGCamera && GameVars.paused == false) {
			if(transform.position.x < BGCamera.transform.position.x - 20) {
				Destroy(gameObject);
			}	
		}
		
	}
}
