/*
 * A configurable menu button whose flags choose what a click does: open the level popup, start a
 * level, open a link, hide the popup or load another menu scene, with several able to fire on one
 * click. Start unlocks animated level buttons from saved progress. Clicks are detected on release
 * with a 2D ray from the main camera, and loading blocks further clicks once a load coroutine
 * begins.
 */
using UnityEngine;
using System.Collections;

public class MenuBtn : MonoBehaviour {
	
	public string menuToLoad;
	public bool showPopup;
	public bool isPopupButton;
	public bool isLevelLoadButton;
	public bool isLevelTN;
	public bool isLink;
	public bool hidePopupButton;
	
	public int levelToLoad;
	
	private bool loading;
	
	public int Difficulty;
	
	private AudioSource buttonSource;
	
	public string URL;
	
	// Use this for initialization
	void Start()
	{
		if(GetComponent<AudioSource>() != null)
		{
			buttonSource = GetComponent<AudioSource>();
		}
		
		if(transform.GetComponent<Animator>())
		{
			// A level is unlocked when it has already been reached, or when it is the next one and
			// its unlock animation has played. With LevelProgress 3 and AnimationProgress 3,
			// buttons 1 to 4 are enabled; with any other AnimationProgress, only 1 to 3.
			if(PlayerPrefs.GetInt("LevelProgress") >= levelToLoad ||
			   (PlayerPrefs.GetInt("LevelProgress") + 1 >= levelToLoad &&
			   PlayerPrefs.GetInt("AnimationProgress") == PlayerPrefs.GetInt("LevelProgress")))
			{
				transform.GetComponent<Animator>().enabled = true;
				transform.collider2D.enabled = true;
			}
			else
			{
				transform.GetComponent<Animator>().enabled = false;
				transform.collider2D.enabled = false;
			}
		}
	}
	
	// Update is called once per frame
	void Update()
	{
		if(!loading && Input.GetButtonUp("Fire1"))
		{
			// While the popup is open, level thumbnail buttons ignore clicks; every other button
			// still responds.
			if(!GameVars.popupEnabled || (GameVars.popupEnabled && !isLevelTN))
			{
				RaycastHit2D[] hits = new RaycastHit2D[1];
				
				Physics2D.GetRayIntersectionNonAlloc(Camera.main.ScreenPointToRay(Input.mousePosition), hits, 10);
				
				for(int i = 0; i < hits.Length; i++)
				{
					if(hits[i])
					{
						if(transform.collider2D.OverlapPoint(new Vector2(hits[i].transform.position.x, hits[i].transform.position.y)))
						{

							if(buttonSource)
							{
								buttonSource.Play();
							}
								

							// Opens only when no popup is showing and no map animation is playing;
							// the level is stored on the popup first because loadLevel reads it
							// back from there.
							if(!GameVars.popupEnabled && showPopup && !Camera.main.GetComponent<LevelSelect>().animationPlaying)
							{
								

								GameObject.Find("Popup").GetComponent<LevelPopup>().levelToLoad = levelToLoad;
								GameObject.Find("Popup").GetComponent<LevelPopup>().showPopup(true);
							}

							if(GameVars.popupEnabled && isLevelLoadButton)
							{
								// Difficulty is stored globally before loading because loadLevel
								// checks it when choosing the tutorial.
								GameVars.difficulty = Difficulty;

								
								StartCoroutine(loadLevel());
							}

							if(isLink)
							{
								Application.OpenURL(URL);
							}
								


							if(hidePopupButton)
							{
								
								GameObject.Find("Popup").GetComponent<LevelPopup>().showPopup(false);
							}
								

							// Any button that is neither a popup button nor a link also loads
							// menuToLoad, so buttons meant to stay in the scene must set
							// isPopupButton.
							if(!isPopupButton && !isLink)
							{

								StartCoroutine(loadMenu());
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Plays the MenuClose effect, waits 1.2 s for it, then loads menuToLoad; the LevelSelect check
	/// lets this run in scenes without one.
	/// </summary>
	internal IEnumerator loadMenu()
	{
		loading = true;
		
		if(Camera.main.GetComponent<LevelSelect>())
		{
			Camera.main.GetComponent<LevelSelect>().loadingLevel = true;
		}
	
		Instantiate(Resources.Load("Menu/MenuClose", typeof(GameObject)), new Vector3(0, 0, -9.0f), Quaternion.identity);
		
		yield return new WaitForSeconds(1.2f);
		
		Application.LoadLevel(menuToLoad);
	}
	
	/// <summary>
	/// Runs in two 1.2 s stages: first the close effect, then a Fade kept alive with three times
	/// its fade time, before the scene loads.
	/// </summary>
	internal IEnumerator loadLevel()
	{	
		loading = true;
		Camera.main.GetComponent<LevelSelect>().loadingLevel = true;
		
		Instantiate(Resources.Load("Menu/MenuClose", typeof(GameObject)), new Vector3(0, 0, -9.0f), Quaternion.identity);
		
		yield return new WaitForSeconds(1.2f);
		
		GameObject f = Instantiate(Resources.Load("Fade")) as GameObject;
		f.transform.position = new Vector3(f.transform.position.x, f.transform.position.y, -9.6f);
		
		f.GetComponent<fade>().destroyObject = false;

		f.GetComponent<fade>().fadeTime *= 3.0f;

		yield return new WaitForSeconds(1.2f);
		
		// Level 1 on difficulty 0 or 1 loads Level1Tutorial; any other level or difficulty loads
		// "Level" plus the number, such as Level3.
		if(GameObject.Find("Popup").GetComponent<LevelPopup>().levelToLoad != 1 ||
		   GameVars.difficulty > 1)
			Application.LoadLevel("Level" + GameObject.Find("Popup").GetComponent<LevelPopup>().levelToLoad);
		else
			Application.LoadLevel("Level1Tutorial");
	}
}
