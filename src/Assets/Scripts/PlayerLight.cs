using UnityEngine;

public class PlayerLight : MonoBehaviour {
	GameObject bgCam;
	public bool offset;
	// Use this for initialization
	void Start () {
		bgCam = GameObject.Find("Background Camera");
	}
	
	// Update is called once per frame
	void LateUpdate () {
		transform.position = new Vector3(transform.parent.position.x - bgCam.transform.position.x, transform.position.y, transform.position.z);
	}
}
