/*
 * Loads the scene named in GameVars.nextLevelName as soon as this object starts. The switch on
 * currentScene matches two scene names but takes no action for either.
 */
using UnityEngine;
using System.Collections;

public class Loader : MonoBehaviour {

	// Use this for initialization
	void Start () {

		string levelNum = "";

		switch (GameVars.currentScene)
		{
		case "Level1Tutorial":
			break;
		case "Level1":
			break;
		}

		Application.LoadLevel(GameVars.nextLevelName);


	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Hides the GUI and sets videoPlaying while the movie starts, then clears both after a 0.3
	/// second wait.
	/// </summary>
	IEnumerator PlayVideoCoroutine (string videoPath) {
		
		GameVars.videoPlaying = true;
		GameVars.displayGUI = false;
		Handheld.PlayFullScreenMovie(videoPath, Color.black, FullScreenMovieControlMode.CancelOnInput);
		yield return new WaitForSeconds(0.3f);
		GameVars.videoPlaying = false;
		GameVars.displayGUI = true;
	}


}
