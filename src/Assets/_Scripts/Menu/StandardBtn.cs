/*
 * A generic in-game button, clicked on release through a 2D ray from the GUI Camera. The first
 * matching flag wins: retry reloads the current scene, menuClose plays the close effect and then
 * loads levelToLoad, resume toggles pause through Level on the Main Camera, and with no flag set
 * levelToLoad loads at once.
 */
using UnityEngine;
using System.Collections;

public class StandardBtn : MonoBehaviour {
	
	public string levelToLoad;
	
	public bool retryBtn;
	public bool menuClose;
	public bool resumeBtn;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetButtonUp("Fire1"))
		{
			RaycastHit2D[] hits = new RaycastHit2D[1];

			Physics2D.GetRayIntersectionNonAlloc(GameObject.Find("GUI Camera").GetComponent<Camera>().ScreenPointToRay(Input.mousePosition), hits, 10);
			
			for(int i = 0; i < hits.Length; i++)
			{
				if(hits[i])
				{
					if(transform.collider2D.OverlapPoint(new Vector2(hits[i].transform.position.x, hits[i].transform.position.y)))
					{
						if(GetComponent<AudioSource>() != null)
						{
							GetComponent<AudioSource>().Play();
						}
						
						if(retryBtn)
						{
							
							// retryLevel is set before the reload so the reloaded scene can tell
							// this load is a retry.
							GameVars.retryLevel = true;
							
							Application.LoadLevel(GameVars.currentScene);
						}
						else if(menuClose)
						{
							GameVars.displayPause = false;
							
							StartCoroutine(closeMenu());
						}
						else if(resumeBtn)
						{
							GameObject.Find("Main Camera").GetComponent<Level>().pauseGame(!GameVars.paused);
						}
						else
						{
							GameVars.displayPause = false;
							
							Application.LoadLevel(levelToLoad);
						}
					}
				}
			}
		}
	}

	IEnumerator closeMenu()
	{
		GameVars.displayGUI = false;
		
		Instantiate(Resources.Load("Menu/MenuClose", typeof(GameObject)), new Vector3(0, 0, -9.5f), Quaternion.identity);
		
		// Turning off the collider stops repeat clicks during the 1.2 s wait.
		transform.collider2D.enabled = false;
		
		yield return new WaitForSeconds(1.2f);

		Application.LoadLevel(levelToLoad);
	}
}
