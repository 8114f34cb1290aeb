/*
 * Runs the about screen's backdrop. Start places the menu opening effect, preloads the Menu
 * resources and calls spawnFighter after 5 seconds and then every 9. Update fades the camera's
 * music once loadingLevel is set.
 */
using System;
using UnityEngine;

public class About : MonoBehaviour {
	public bool loadingLevel = false;
	
	void Start() {
		Instantiate(Resources.Load("Menu/MenuOpen", typeof(GameObject)),new Vector3(0,0,-9.5f),Quaternion.identity);
		loadingLevel = false;
		Resources.LoadAll("Menu");
		InvokeRepeating ("spawnFighter", 5, 9f);
	}
	
	void Update() {
		// Volume drops by 0.18 per second, so full volume reaches silence in about 5.6 seconds.
		if(loadingLevel) Camera.main.GetComponent<AudioSource>().volume -= (.18f*Time.deltaTime);
	}
	
	public void spawnFighter() {
		Instantiate(Resources.Load("Menu/FighterDummy", typeof(GameObject)),new Vector3(13f,UnityEngine.Random.Range(-6,6),-3f),Quaternion.identity);
		int asteroidCount = (UnityEngine.Random.Range(1,2));
		for(int i = 0; i < asteroidCount; i++) {
			Instantiate(Resources.Load("Menu/Asteroid"+UnityEngine.Random.Range(1,4), typeof(GameObject)),new Vector3(10,UnityEngine.Random.Range(-6,6),-3f),Quaternion.identity);
		}
		
		// Values 751 to 999 out of 1 to 999 pass, about a one-in-four chance of adding one of five
		// characters; the Find on the clone name keeps at most one of each on screen.
		if(UnityEngine.Random.Range(1,1000)>750){
			switch(UnityEngine.Random.Range(1, 6)) {
			case 1:
				if(!GameObject.Find("Yasaki(Clone)")) Instantiate(Resources.Load("Menu/Yasaki", typeof(GameObject)),new Vector3(13f,UnityEngine.Random.Range(-6,6),-3f),Quaternion.identity);
				break;
			case 2:
				if(!GameObject.Find("RedShirtB(Clone)")) Instantiate(Resources.Load("Menu/RedShirtB", typeof(GameObject)),new Vector3(13f,UnityEngine.Random.Range(-6,6),-3f),Quaternion.identity);
				break;
			case 3:
				if(!GameObject.Find("Samson(Clone)")) Instantiate(Resources.Load("Menu/Samson", typeof(GameObject)),new Vector3(13f,UnityEngine.Random.Range(-6,6),-3f),Quaternion.identity);
				break;
			case 4:
				if(!GameObject.Find("Bottle(Clone)")) Instantiate(Resources.Load("Menu/Bottle", typeof(GameObject)),new Vector3(13f,UnityEngine.Random.Range(-6,6),-3f),Quaternion.identity);
				break;
			case 5:
				if(!GameObject.Find("RedshirtE(Clone)")) Instantiate(Resources.Load("Menu/RedshirtE", typeof(GameObject)),new Vector3(13f,UnityEngine.Random.Range(-6,6),-3f),Quaternion.identity);
				break;	
			}
		}
	}
}
