/*
 * Runs the splash sequence: preloads two resources, starts the logo movie, then plays the close
 * effect and loads MainMenu about 2 s later.
 */
using UnityEngine;
using System.Collections;

public class Splash : MonoBehaviour {
	
	// Use this for initialization
	void Start ()
	{
		Resources.Load("Menu/MenuClose");
		Resources.Load("Fade");
		
		StartCoroutine(playScript());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	IEnumerator playScript()
	{
		
		yield return new WaitForSeconds(0.1f);
		
		StartCoroutine(PlayVideoCoroutine());
		
		yield return new WaitForSeconds(0.1f);
		
		
		Instantiate(Resources.Load("Menu/MenuClose"));
		yield return new WaitForSeconds(1.8f);
		Application.LoadLevel("MainMenu");
	}
	
	/// <summary>
	/// Sets videoPlaying and hides the GUI for 0.5 s after the movie call, then restores both
	/// flags.
	/// </summary>
	IEnumerator PlayVideoCoroutine ()
    {
		GameVars.videoPlaying = true;
		GameVars.displayGUI = false;
        Handheld.PlayFullScreenMovie ("Company_Logos.mp4", Color.white , FullScreenMovieControlMode.CancelOnInput);
		
		yield return new WaitForSeconds(0.5f);

		GameVars.videoPlaying = false;
		GameVars.displayGUI = true;
    }
}
