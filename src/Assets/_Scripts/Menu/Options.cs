/*
 * Drives the menu backdrop. Start preloads the Menu resources, spawns MenuOpen and schedules
 * spawnFighter for 5 seconds in, then every 9 seconds. Each call adds a fighter, an asteroid and
 * sometimes one special character, while Update fades the camera's music once loadingLevel is set.
 */
using UnityEngine;

public class Options : MonoBehaviour {
	
	public bool loadingLevel = false;
	// Use this for initialization
	void Start ()
	{
		loadingLevel = false;
		Resources.LoadAll("Menu");

		Instantiate(Resources.Load("Menu/MenuOpen", typeof(GameObject)), new Vector3(0, 0, -9.5f), Quaternion.identity);
		
		InvokeRepeating("spawnFighter", 5, 9);
	}

	// Update is called once per frame
	void Update ()
	{
		if(loadingLevel)
		{
			// At 0.18 per second, volume falls from 1 to 0 in about 5.6 seconds.
			Camera.main.GetComponent<AudioSource>().volume -= 0.18f * Time.deltaTime;
		}
		
	}
	
	void OnGUI() { }
	
	public void spawnFighter()
	{
		Instantiate(Resources.Load("Menu/FighterDummy", typeof(GameObject)), new Vector3(13, Random.Range(-6, 6), -3), Quaternion.identity);
		
		// Integer Random.Range excludes its upper bound, so max is 1 and one asteroid, Asteroid1
		// to Asteroid3, spawns per call.
		int max = Random.Range(1, 2);
		
		for(int i = 0; i < max; i++)
		{
			Instantiate(Resources.Load("Menu/Asteroid" + Random.Range(1,4), typeof(GameObject)), new Vector3(10, Random.Range(-6, 6), -3), Quaternion.identity);
		}
		
		// Rolls of 751 to 999 pass, about one call in four; the switch then picks cases 1 to 5
		// evenly.
		if(Random.Range(1,1000) > 750)
		{
			switch(Random.Range(1,6))
			{
			case 1:
				// Instantiate names copies with a (Clone) suffix, so each character spawns only
				// while no copy of it exists.
				if(GameObject.Find("Yasaki(Clone)") == null)
					Instantiate(Resources.Load("Menu/Yasaki", typeof(GameObject)), new Vector3(13, Random.Range(-6, 6), -3), Quaternion.identity);
				break;
				
			case 2:
				if(GameObject.Find("RedShirtB(Clone)") == null)
					Instantiate(Resources.Load("Menu/RedShirtB", typeof(GameObject)), new Vector3(13, Random.Range(-6, 6), -3), Quaternion.identity);
				break;
				
			case 3:
				if(GameObject.Find("Samson(Clone)") == null)
					Instantiate(Resources.Load("Menu/Samson", typeof(GameObject)), new Vector3(13, Random.Range(-6, 6), -3), Quaternion.identity);
				break;
				
			case 4:
				if(GameObject.Find("Bottle(Clone)") == null)
					Instantiate(Resources.Load("Menu/Bottle", typeof(GameObject)), new Vector3(13, Random.Range(-6, 6), -3), Quaternion.identity);
				break;
				
			case 5:
				if(GameObject.Find("RedshirtE(Clone)") == null)
					Instantiate(Resources.Load("Menu/RedshirtE", typeof(GameObject)), new Vector3(13, Random.Range(-6, 6), -3), Quaternion.identity);
				break;
			}
		}
	}
}
