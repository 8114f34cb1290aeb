/*
 * Sets up the level 6 boss stage. It keeps the score from the level before, stops the countdown
 * that Level.Start began, and fills the whole run with mines and asteroids in a single pass at
 * start. With the countdown cancelled, the level ends only through endLevel, which killBoss calls
 * two seconds after it runs. The only achievement is for finishing without damage.
 */
using UnityEngine;

public class Level6Boss : Level {

    GameObject Player;
	
	// Use this for initialization
	public override void Start () {
		levelTime = 240;
		maxPanels = 0;
		maxForeground = 3;
		maxPanelWidth = 22f;
		maxForegroundWidth = 30f;
		maxTopBottom = 0;
		GameVars.currentLevel = 6;
		GameVars.currentScene = "Level6Boss";
		GameVars.playerOffset = GameVars.playerDefaultOffset;
		GameVars.levelPlayerDamage = 0;
		GameVars.nextLevelName = "LevelComplete";
		GameVars.forwardMovement = true;
		introVideo = "Level_6_BOSS_OPEN.mp4";
		exitVideo  = "Level_6_BOSS_CLOSE.mp4";
		// With this set, base Start skips GameVars.initLevel, and levelStartCoins is read from the
		// carried total, so only coins won here are added at the end.
		retainLevelScore = true;

		base.Start ();

		isBossLevel = true;
		CancelInvoke ("levelCountdown");

		spawnPanels ();
		spawnEnemies();
	}

	// Update is called once per frame
	public override void Update () {
		base.Update();
		
	}

	internal override void spawnPanels()
	{

	}

	/// <summary>
	/// Declared without override, so it hides Level.spawnEnemies: the base Update keeps calling the
	/// empty base version, and this one runs only once, from Start.
	/// </summary>
	void spawnEnemies()
	{

		// levelTime 240 gives 25 × 4 = 100 rounds of four objects each; x is a float from 15 up to
		// maxEnemyDistance, stretched by four to cover the level's length.
		for(int i = 0; i < 25 * (levelTime/60f); i++)
		{
			//Spawn Space Mines
			Object.Instantiate(Resources.Load ("Prefabs/Level6/SpaceMine",
			                                   typeof(GameObject)),
			                   new Vector3 (Random.Range (15,maxEnemyDistance) * (levelTime/60f), Random.Range(-2.5f, 3), -2f),
			                   Quaternion.identity
			                   );

			//Spawn Asteroid 1
			Object.Instantiate(Resources.Load ("Prefabs/Level6/asteroid1",
			                                   typeof(GameObject)),
			                   new Vector3 (Random.Range (15,maxEnemyDistance) * (levelTime/60f), Random.Range(-2.5f, 3), -2f),
			                   Quaternion.identity
			                   );

			//Spawn Asteroid 2
			Object.Instantiate(Resources.Load ("Prefabs/Level6/asteroid2",
			                                   typeof(GameObject)),
			                   new Vector3 (Random.Range (15,maxEnemyDistance) * (levelTime/60f), Random.Range(-2.5f, 3), -2f),
			                   Quaternion.identity
			                   );
			//Spawn Asteroid 3
			GameObject asteroid = Object.Instantiate(Resources.Load ("Prefabs/Level6/asteroid3",
			                                   typeof(GameObject)),
			                   new Vector3 (Random.Range (15,maxEnemyDistance) * (levelTime/60f), Random.Range(-2.5f, 3), -2f),
			                   Quaternion.identity
			                   ) as GameObject;

			asteroid.name = "AsteroidB" + i;
		}
	}

	internal override void calculateLevelAchievements()
	{
		//Complete Round without taking damage
		if (GameVars.levelPlayerDamage == 0) {
			GameVars.achievements.ReportAchievement("rr.l6teapot");
		}
	}
}
