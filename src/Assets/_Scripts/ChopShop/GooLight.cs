/*
 * Keeps this light's x at the parent's x minus the background camera's x: once in Start when
 * offset is false, or every late frame when offset is true and the parent's ElectricCharge reports
 * isactive.
 */
using UnityEngine;

public class GooLight : MonoBehaviour {
	
	GameObject bgCam;
	
	public bool offset;
	
	// Use this for initialization
	void Start () {
		
		bgCam = GameObject.Find("Background Camera");
		
		if(!offset)
			transform.position = new Vector3(transform.parent.transform.position.x - bgCam.transform.position.x, transform.position.y, transform.position.z);
	}
	
	void LateUpdate ()
	{
		if(offset)
			if(transform.parent.GetComponent<ElectricCharge>() != null && transform.parent.GetComponent<ElectricCharge>().isactive)
				transform.position = new Vector3(transform.parent.transform.position.x - bgCam.transform.position.x, transform.position.y, transform.position.z);
	}
}
