/*
 * Plays the intro movie between menu transitions only while the IntroVideo pref is 0, then always
 * loads LevelSelect.
 */
using UnityEngine;
using System.Collections;

public class IntroVideo : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		StartCoroutine(PlayVideoCoroutine());
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	IEnumerator PlayVideoCoroutine()
	{
		// GetInt returns 0 for a missing key, so the first run plays the movie. The flag is set to
		// 1 before playback starts.
		if(PlayerPrefs.GetInt("IntroVideo")==0)
		{
		yield return new WaitForSeconds(1.0f);
		Destroy(GameObject.Find("MenuOpen"));
		PlayerPrefs.SetInt("IntroVideo", 1);
		Handheld.PlayFullScreenMovie("Level_1_OPEN.mp4", Color.black, FullScreenMovieControlMode.Hidden);
		Instantiate(Resources.Load("Menu/MenuClose", typeof(GameObject)), new Vector3(0, 0, -9), Quaternion.identity);
		yield return new WaitForSeconds(1.2f);
		}
		Application.LoadLevel("LevelSelect");
	}
}
