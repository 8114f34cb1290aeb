/*
 * Sets up level 7, where the player must protect Samson. After Level.Start derives the distances,
 * it shows a message and the timer, then places panels, enemies and pickups. spawnEnemies runs
 * once from Start and again from Level.Update for each look-ahead window, placing turrets, walls
 * above and below, and rockets. SamsonHits is read when the level ends, and zero hits reports the
 * bubble achievement.
 */
using UnityEngine;

public class Level7 : Level {

    GameObject Player;
	/// <summary>
	/// Public count read by calculateLevelAchievements; it starts at zero, and nothing in this
	/// class raises it.
	/// </summary>
	public int SamsonHits = 0;
	
	// Use this for initialization
	public override void Start () {
        levelTime = GameVars.minLevelTime;
		if(GameVars.difficulty > 1)
		{
			levelTime = 150;
		}
		maxPanels = 7;
		maxForeground = 4;
		GameVars.currentLevel = 7;
		GameVars.currentScene = "Level7";
		GameVars.playerOffset = 3.1f;
		GameVars.nextLevelName = "Level8";
		GameVars.forwardMovement = true;
		introVideo = "Level_7_OPEN.mp4";
		exitVideo = "Level_7_CLOSE.mp4";
		base.Start ();

        GameVars.addMessage("Protect Samson!");
		displayTimer ();
		// Set after base.Start but still in time, because Update reads messageTime each frame, so
		// the opening message stays up for three seconds.
		messageTime = 3;

		spawnPanels ();
		spawnEnemies();
		spawnPickups ();
	}

	// Update is called once per frame
	public override void Update () {
		base.Update();
		
	}

	internal override void spawnEnemies()
	{
		float spawnPos = mainSpawnDistance;
		
		float baseFrequency = enemyFrequency;
		
		// Turrets come in exactly the difficulty's number, so difficulty 0 places none.
		float enemiesToSpawn = baseFrequency;
		GameObject spawnItem;
		//Turrets
		for(int i = 0; i < enemiesToSpawn; i++)
		{
			float enemyTilePosition = Random.Range(spawnPos, spawnPos + mainSpawnLookAhead);
			spawnItem = Object.Instantiate(Resources.Load("Prefabs/Level7/Turret", typeof(GameObject)), 
			                             new Vector3(enemyTilePosition, -3.636689f, -1f),
			                             Quaternion.identity
			                             ) as GameObject;

            GameVars.loadLevelItem("Enemy", spawnItem.name);
        }
		
		enemiesToSpawn = Random.Range(1, 1 + baseFrequency);
		for(int i = 0; i < enemiesToSpawn; i++)
		{
			Quaternion flip = Quaternion.identity;
			// Turned 180° about x, so these walls hang upside down in the upper part of the
			// screen, at heights 2 to 3.5.
			flip.eulerAngles = new Vector3(180f,0f,0f);

			float enemyTilePosition = Random.Range(spawnPos, spawnPos + mainSpawnLookAhead);
			spawnItem = Object.Instantiate(Resources.Load("Prefabs/Level7/Wall", typeof(GameObject)), 
			                             new Vector3(enemyTilePosition, Random.Range(2f, 3.5f), -2f),
			                             flip
			                             ) as GameObject;

            GameVars.loadLevelItem("Obstacle", spawnItem.name);
        }
		
		// Float Range from 1 to the frequency, so difficulty 3 gives one to three rockets.
		enemiesToSpawn = Random.Range(1, baseFrequency);
		for(int i = 0; i < enemiesToSpawn; i++)
		{
			float enemyTilePosition = Random.Range(spawnPos, spawnPos + mainSpawnLookAhead);
			spawnItem = Object.Instantiate(Resources.Load("Prefabs/Level7/Rocket", typeof(GameObject)), 
			                             new Vector3(enemyTilePosition, Random.Range(-3, 3), -1f),
			                             Quaternion.identity
			                             ) as GameObject;

            GameVars.loadLevelItem("Enemy", spawnItem.name);
        }
		
		enemiesToSpawn = Random.Range(1, 1 + baseFrequency);
		for(int i = 0; i < enemiesToSpawn; i++)
		{
            float enemyTilePosition = Random.Range(spawnPos, spawnPos + mainSpawnLookAhead);
			// The lower walls stand unflipped at heights from -3.5 to -2, at depth 0.
			spawnItem = Object.Instantiate(Resources.Load("Prefabs/Level7/Wall", typeof(GameObject)), 
			                             new Vector3(enemyTilePosition, Random.Range(-3.5f, -2f), 0f),
			                             Quaternion.identity
			                             ) as GameObject;

            GameVars.loadLevelItem("Obstacle", spawnItem.name);
        }
		
	}

	internal override void calculateLevelAchievements()
	{
		base.calculateLevelAchievements ();

		//Don't hit the bubble while completing the level
		if (SamsonHits == 0) {
			GameVars.achievements.ReportAchievement("rr.l7bubbleboy");
		}
		
	}
	
}
