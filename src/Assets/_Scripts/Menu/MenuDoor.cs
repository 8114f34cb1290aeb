using UnityEngine;

public class MenuDoor : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void playAudio()
	{
		GetComponent<AudioSource>().Play();
	}
}
