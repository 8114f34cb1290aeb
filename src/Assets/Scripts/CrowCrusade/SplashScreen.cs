/*
 * On start, a coroutine waits and then loads the scene named in nextScene. With fadeOut set, it
 * first spawns a persistent Fade and a MenuClose effect over a fixed four seconds and ignores
 * waitTime.
 */
using System;
using UnityEngine;
using System.Collections;

public class SplashScreen : MonoBehaviour
{
	public String nextScene;
	public bool fadeOut = false;
	public int waitTime = 4;

	// Use this for initialization
	void Start ()
	{
		StartCoroutine (playScript ());
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	internal IEnumerator playScript ()
	{
		if (fadeOut) {
			
			yield return new WaitForSeconds (1f);
			GameObject fadeObject = Instantiate (Resources.Load ("Fade"), new Vector3 (0, 0, -2), Quaternion.identity) as GameObject;
			// Keeping the fade alive leaves the screen covered until the scene changes.
			fadeObject.GetComponent<fade> ().destroyObject = false;
			yield return new WaitForSeconds (1f);
			
			Instantiate (Resources.Load ("Menu/MenuClose"), new Vector3 (0, 0, -3), Quaternion.identity);
			
			// The fade path waits 1 + 1 + 2 = 4 seconds in total before loading.
			yield return new WaitForSeconds (2f);
		} else {
			yield return new WaitForSeconds (waitTime);
		}
		
		Application.LoadLevel (nextScene);
	}
}
