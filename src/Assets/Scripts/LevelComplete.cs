/*
 * Builds the level-complete screen from this run's GameVars totals, then adds them to the saved
 * PlayerPrefs progress and reports scores through GameVars.achievements. Everything runs once in
 * Start, and nextLevelName is set last for whichever scene loads next.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour {
	private GameObject enemiesKilled;
	private GameObject obstaclesDestroyed;
	private GameObject totalScore;
	private GameObject deaths;
	private GameObject levelTxt;
	private GameObject levelCoins;
	
	// Use this for initialization
	void Start () {
		Instantiate(Resources.Load("Menu/MenuOpen", typeof(GameObject)), new Vector3(0, 0, -9.5f), Quaternion.identity);
		// Hides every renderer under the Level1 to Level10 objects except the current level's, so
		// only that level's art shows. Each of the ten objects must exist in the scene.
		for(int i = 1; i < 11; i ++)
		{
			if(GameVars.currentLevel != i)
			{
				Renderer[] renderers = GameObject.Find("Level"+i).GetComponentsInChildren<Renderer>();
				for(int z = 0; z < renderers.Length; z++)
				{
				renderers[z].enabled = false;
				}
			}
		}

		enemiesKilled = GameObject.Find("EnemiesKilledTotal");
		obstaclesDestroyed = GameObject.Find("ObstaclesDestroyedTotal");
		totalScore = GameObject.Find("Total");
		levelTxt = GameObject.Find("LevelComplete");
		levelCoins = GameObject.Find("levelCoins");
		
		levelTxt.GetComponent<TextMesh>().text = "" + GameVars.currentLevel;
		enemiesKilled.GetComponent<TextMesh>().text = "" + GameVars.levelEnemiesKilled;
		obstaclesDestroyed.GetComponent<TextMesh>().text = "" + GameVars.levelObstaclesKilled;
		totalScore.GetComponent<TextMesh>().text = "" + GameVars.levelTotalScore;
		levelCoins.GetComponent<TextMesh>().text = "" + GameVars.levelCoinsCollected;
		
		PlayerPrefs.SetInt("TotalPoints",(PlayerPrefs.GetInt("TotalPoints")+GameVars.levelTotalScore));
		if(GameVars.currentLevel >= PlayerPrefs.GetInt("LevelProgress"))
			PlayerPrefs.SetInt("LevelProgress", Mathf.RoundToInt(GameVars.currentLevel));
		// AnimationProgress runs one ahead of the level: finishing level 4 with a stored 3 saves
		// 5.
		if(GameVars.currentLevel > PlayerPrefs.GetInt("AnimationProgress"))
			PlayerPrefs.SetInt("AnimationProgress", (Mathf.RoundToInt(GameVars.currentLevel) + 1));
		// A missing key counts as no score, so the first completion of a level always records its
		// score.
		if(!PlayerPrefs.HasKey("Level"+GameVars.currentLevel+"HighScore") || PlayerPrefs.GetInt("Level"+GameVars.currentLevel+"HighScore") < GameVars.levelTotalScore)
		{
				PlayerPrefs.SetInt("Level"+GameVars.currentLevel+"HighScore", GameVars.levelTotalScore);
		}
		// Unlocks the next difficulty, capped at 3. Clearing at difficulty 1 with a stored 1 saves
		// 2, and LevelPopup reads that value to enable the medium button.
		if(PlayerPrefs.GetInt("Level"+GameVars.currentLevel+"Difficulty") <= GameVars.difficulty && GameVars.difficulty < 3)
		{
			PlayerPrefs.SetInt("Level"+GameVars.currentLevel+"Difficulty", (GameVars.difficulty + 1));
		}
		
		
		GameVars.achievements.reportScore("rr.level"+GameVars.currentLevel+"highscore", GameVars.levelTotalScore);
		GameVars.achievements.reportScore("rr.level"+GameVars.currentLevel+"coins", GameVars.levelCoinsCollected);
		GameVars.achievements.reportScore("rr.topcoins", PlayerPrefs.GetInt("TotalCoins"));
		GameVars.achievements.reportScore("rr.highscores", PlayerPrefs.GetInt("TotalPoints"));
		// Levels 1 to 9 return to LevelSelect, and level 10 or above goes to Ending.
		if(GameVars.currentLevel < 10)
			GameVars.nextLevelName = "LevelSelect";
		else
			GameVars.nextLevelName = "Ending";
	}
	
	// Update is called once per frame
	void Update () {
		
	}
		
	void nextLevel()
	{
	}
}
