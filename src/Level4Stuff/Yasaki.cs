/*
 * Holds the object at a fixed offset from the right edge of the view and plays a throw animation
 * at a random interval of 4 to 6.5 seconds, with a new interval drawn after each throw. The bottle
 * itself is spawned in throwBottle.
 */
using UnityEngine;

public class Yasaki : MonoBehaviour {
	Vector3 screen;
	float posIncrement = 2f;
	float negIncrement = 2f;
	// Use this for initialization
	void Start () {
		screen = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width,Screen.height,0));
		float throwTimer = Random.Range (4f, 6.5f);
		InvokeRepeating("initThrow", throwTimer, throwTimer);
	}
	
	// Update is called once per frame
	void LateUpdate () {
		if(!GameVars.paused){
			screen = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width,Screen.height,0));
			// x is the world x of the screen's right edge, minus the Level component's
			// windowRef.x, minus 2; y and z are unchanged.
			transform.position = new Vector3(screen.x - Camera.main.GetComponent<Level>().windowRef.x-2f, transform.position.y, transform.position.z);
		}
	}
	public void initThrow(){
		// Cancelling and rescheduling gives every throw its own random delay rather than repeating
		// the first one.
		CancelInvoke ("initThrow");
		GetComponent<Animator> ().Play ("YasakiThrow");
		float throwTimer = Random.Range (4f, 6.5f);
		InvokeRepeating("initThrow", throwTimer, throwTimer);
	}
	public void throwBottle(){
		if(!GameVars.paused){
			Instantiate(Resources.Load("Prefabs/Level4/FastPitch", typeof(GameObject)), new Vector3(transform.position.x,transform.position.y,0), Quaternion.identity);
		}
	}
}
