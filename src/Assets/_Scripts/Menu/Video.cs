/*
 * Plays the movie named by GameVars.videoToLoad, then the close effect, and loads the Options
 * scene 1.2 s later.
 */
using UnityEngine;
using System.Collections;

public class Video : MonoBehaviour {
	
	// Use this for initialization
	void Start ()
	{
		StartCoroutine(PlayVideoCoroutine());
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	IEnumerator PlayVideoCoroutine ()
	{
		
	  Handheld.PlayFullScreenMovie (GameVars.videoToLoad , Color.black, FullScreenMovieControlMode.CancelOnInput);
		
		Instantiate(Resources.Load("Menu/MenuClose", typeof(GameObject)), new Vector3(0, 0, -9.0f), Quaternion.identity);
		
		yield return new WaitForSeconds(1.2f);

		Application.LoadLevel("Options");
	}
}
