/*
 * Shows or hides the pause overlay and its menu. enable picks the pause menu while the player
 * lives and the game-over menu otherwise, switching the music to the game-over source. Hiding
 * turns off every collider and renderer under this object; showing turns on those under the chosen
 * menu and fills in the level and score text.
 */
using UnityEngine;

public class PauseScreen : MonoBehaviour {
	
	/// <summary>
	/// Takes its starting value from GameVars.paused when the component is created.
	/// </summary>
	public bool paused = GameVars.paused;
		
	// Use this for initialization
	void Start () {
		
		// Sets the object's name to PauseScreen, whatever it was called in the scene.
		name = "PauseScreen";
		
		enable(paused);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void enable(bool e)
	{
		paused = e;
		
		renderer.enabled = e;

		GameObject menu;

		if(GameVars.playerAlive())
		{
			menu = GameObject.Find("PauseMenu");
		}
		else 
		{
			menu = GameObject.Find("GameOverMenu");
		
			Camera.main.GetComponent<AudioSource>().Stop();

			GameObject.Find("GameOverMenu").GetComponent<AudioSource>().Play();
		}
		
		
		// Hiding walks this object's children, but showing walks the chosen menu's children, so a
		// menu placed outside this hierarchy is not hidden here.
		if(!e)
		{
			Collider2D[] col = GetComponentsInChildren<Collider2D>();
			
			for(int i = 0; i < col.Length; i++)
			{
				col[i].enabled = false;
			}
			
			Renderer[] rends = GetComponentsInChildren<Renderer>(); 
			
			for(int i = 0; i < rends.Length; i++)
			{
				rends[i].enabled = false;
			}
		}
		else
		{
			Collider2D[] col = menu.GetComponentsInChildren<Collider2D>();
			
			for(int i = 0; i < col.Length; i++)
			{
				col[i].enabled = e;
			}
			
			Renderer[] rends = menu.GetComponentsInChildren<Renderer>(); 
			
			for(int i = 0; i < rends.Length; i++)
			{
				rends[i].enabled = e;
			}
		}
		
		if(e)
		{
			GameObject.Find("LevelNum").renderer.enabled = true;
			GameObject.Find("LevelTxt").renderer.enabled = true;
			GameObject.Find("ScoreTxt").renderer.enabled = true;
			GameObject.Find("ScoreNum").renderer.enabled = true;
			
			GameObject.Find("LevelNum").GetComponent<TextMesh>().text = GameVars.currentLevel + "";
			
			GameObject.Find("ScoreNum").GetComponent<TextMesh>().text = "" + GameVars.levelTotalScore;
		}
	}
}
