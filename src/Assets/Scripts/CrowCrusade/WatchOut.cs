/*
 * Places the warning near the right edge using the GUI Camera's top-right world corner, then
 * destroys it after two seconds.
 */
using UnityEngine;
using System.Collections;

public class WatchOut : MonoBehaviour
{
	Vector3 screen;

	// Use this for initialization
	void Start ()
	{
		screen = GameObject.Find ("GUI Camera").GetComponent<Camera> ().ScreenToWorldPoint (new Vector3 (Screen.width, Screen.height, 0f));
		// For example, a corner at (10, 6) places it at (4.5, 0.5).
		transform.position = new Vector3 (screen.x - 5.5f, screen.y / 2 - 2.5f, 0);
		StartCoroutine (countDown ());
	}
	
	IEnumerator countDown ()
	{
		yield return new WaitForSeconds (2);
		Destroy (gameObject);
	}


	// Update is called once per frame
	void Update ()
	{

	}
}
