using UnityEngine;

public class MapLine : MonoBehaviour {
	// Use this for initialization
	void Start () {
		GetComponent<Animator>().StopPlayback();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void playMapSound()
	{
		GetComponent<AudioSource>().Play();
	}
	public void stopMapSound()
	{
		GetComponent<AudioSource>().Stop();
	}
}
