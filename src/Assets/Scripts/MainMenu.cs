/*
 * Starts the main menu. It loads the Menu resources, resets game state through GameVars.initGame,
 * spawns background traffic every two seconds and runs a timed intro that reveals the menu items.
 * Update fades the music while loadingLevel is set.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {
	public bool loadingLevel;
	// Use this for initialization
	void Start () {
		
		Resources.LoadAll("Menu");
		GameVars.initGame();
		loadingLevel = false;
		InvokeRepeating("spawnFighter", 0.1f, 2.0f);
		StartCoroutine(loadMenu());
	}
	
	public void spawnFighter()
	{
		Instantiate(Resources.Load("Menu/FighterDummy", typeof(GameObject)), new Vector3(13, Random.Range(-1,5), -3), Quaternion.identity);
		// count is always 1 because the integer upper bound is excluded. Spawn heights run from -1
		// to 4, a narrower band than on LevelSelect.
		int count= Random.Range(1,2);
		for(int i = 0; i < count; i ++)
		{
			Instantiate(Resources.Load("Menu/Asteroid"+Random.Range(1,4), typeof(GameObject)), new Vector3(10, Random.Range(-1,5), -3), Quaternion.identity);
		}
		// 499 of the 999 possible values are above 500, roughly even odds and about twice as often
		// as on LevelSelect.
		if(Random.Range(1,1000)>500)
		{
			switch(Random.Range(1,6))
			{
				case 1:
					if(!GameObject.Find("Yasaki(Clone)"))
						Instantiate(Resources.Load("Menu/Yasaki", typeof(GameObject)), new Vector3(13, Random.Range(-1,5), -3), Quaternion.identity);
					break;
				
				case 2:
					if(!GameObject.Find("RedShirtB(Clone)"))
						Instantiate(Resources.Load("Menu/RedShirtB", typeof(GameObject)), new Vector3(13, Random.Range(-1,5), -3), Quaternion.identity);
					break;
				case 3:
					if(!GameObject.Find("Samson(Clone)"))
						Instantiate(Resources.Load("Menu/Samson", typeof(GameObject)), new Vector3(13, Random.Range(-1,5), -3), Quaternion.identity);
					break;
				case 4:
					if(!GameObject.Find("Bottle(Clone)"))
						Instantiate(Resources.Load("Menu/Bottle", typeof(GameObject)), new Vector3(13, Random.Range(-1,5), -3), Quaternion.identity);
					break;
				case 5:
					if(!GameObject.Find("RedshirtE(Clone)"))
						Instantiate(Resources.Load("Menu/RedshirtE", typeof(GameObject)), new Vector3(13, Random.Range(-1,5), -3), Quaternion.identity);
					break;
			}
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		if(loadingLevel)
		{
		// Volume falls 0.18 per second, so full volume reaches silence in about 5.6 seconds.
		Camera.main.GetComponent<AudioSource>().volume -= 0.18f*Time.deltaTime;
		}
	}
	public void enableMenu()
	{
		// Cancels any pending Invoke of this method by name before showing the four menu objects.
		CancelInvoke("enableMenu");
		GameObject.Find("Insert").renderer.enabled = true;
		GameObject.Find("Coin").renderer.enabled = true;
		GameObject.Find("About").renderer.enabled = true;
		GameObject.Find("CoinImg").renderer.enabled = true;
	}
	
	/// <summary>
	/// Timeline: MenuOpen appears at once, TitleScreen after 1 second and the menu items after 2.5
	/// seconds.
	/// </summary>
	internal IEnumerator loadMenu()
	{
		Instantiate(Resources.Load("Menu/MenuOpen", typeof(GameObject)), new Vector3(0, 0, -9.5f), Quaternion.identity);
		yield return new WaitForSeconds(1.0f);
		Instantiate(Resources.Load("Menu/TitleScreen", typeof(GameObject)), new Vector3(0, 0, -8.0f), Quaternion.identity);
		yield return new WaitForSeconds(1.5f);
		enableMenu();
	}
}
