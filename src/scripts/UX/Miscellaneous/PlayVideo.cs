using UnityEngine;

public class PlayVideo : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		print ("Playing movie");
		watchVideo ();
		print ("Done playing movie");
		Application.LoadLevel("MainMenu");
	}

	void watchVideo(){
		Handheld.PlayFullScreenMovie ("Level_3_Boss_Animation.mov", Color.black, FullScreenMovieControlMode.CancelOnInput);
	}
	// Update is called once per frame
	void Update ()
	{
	}

}
