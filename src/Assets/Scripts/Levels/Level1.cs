/*
 * Sets the first regular level's timing, panel counts and shared GameVars state, runs the base
 * Level start-up, then starts the timer, panels and pickups. Its spawnEnemies override builds one
 * wave ahead of the spawn point with red shirts, mines, and ceiling and floor walls. Each spawned
 * instance is registered through GameVars.loadLevelItem as an enemy or an obstacle. Achievements
 * add one level-specific check on top of the base ones.
 */
using UnityEngine;

public class Level1 : Level {

	public Level1 () : base() {

	}

	public override void Start () {

		// Level settings
		levelTime = GameVars.minLevelTime;
		
		// Above difficulty 1 the time is fixed at 150 instead of minLevelTime.
		if (GameVars.difficulty > 1) {
			levelTime = 150;
		}
		
		maxPanels = 10;
		maxForeground = 5;
		
		GameVars.currentLevel = 1;
		GameVars.currentScene = "Level1";
		
		GameVars.playerOffset = GameVars.playerDefaultOffset;
		
		GameVars.forwardMovement = true;
		
		exitVideo = "Level_1_CLOSE.mp4";
		
		base.Start ();
		
		// Assigned after base.Start, unlike the other levels, so this is the value in place once
		// start-up finishes.
		GameVars.nextLevelName = "LevelSelect";
		
		displayTimer();
		spawnPanels();
		spawnPickups();
	}
	
	public override void Update () {
		
		base.Update();
		
	}


	internal override void spawnEnemies()
	{
		float enemyTileLocation = mainSpawnDistance;
		Object[] enemyTiles = new Object[6];
		
		enemyTiles[0] = Resources.Load("Prefabs/Level1/RedShirtB", typeof(GameObject)) as GameObject;
		enemyTiles[1] = Resources.Load("Prefabs/Level1/RedShirtA", typeof(GameObject)) as GameObject;
		enemyTiles[2] = Resources.Load("Prefabs/Level1/RedShirtC", typeof(GameObject)) as GameObject;
		enemyTiles[3] = Resources.Load("Prefabs/Level1/RedShirtD", typeof(GameObject)) as GameObject;
		enemyTiles[4] = Resources.Load("Prefabs/Level1/RedShirtE", typeof(GameObject)) as GameObject;
		enemyTiles[5] = Resources.Load("Prefabs/Level1/RedShirtF", typeof(GameObject)) as GameObject;
		
		GameObject obstacleWall = Resources.Load("Prefabs/Level1/Wall", typeof(GameObject)) as GameObject;
		GameObject obstacleMine = Resources.Load("Prefabs/Level1/Mine", typeof(GameObject)) as GameObject;
		
		GameObject spawnItem;
		
		// Every group uses 2 + enemyFrequency, so an enemyFrequency of 1 gives three red shirts,
		// three mines, three ceiling walls and three floor walls.
		int x = 2 + enemyFrequency;
		
		for (int i = 0; i < x; i++) {
			float enemyTilePosition = Random.Range (enemyTileLocation, enemyTileLocation + mainSpawnLookAhead);
			// The int overloads of Random.Range exclude the upper bound, so the prefab index is 0
			// to 5 and the height is -1, 0, 1 or 2.
			spawnItem = Instantiate (enemyTiles [Random.Range (0, enemyTiles.Length)], new Vector3 (enemyTilePosition, Random.Range (-1, 3), -2), Quaternion.identity) as GameObject;
			GameVars.loadLevelItem("Enemy", spawnItem.name);
		}

		x = 2 + enemyFrequency;
		for (int i = 0; i < x; i++) {
			float enemyTilePosition = Random.Range (enemyTileLocation, enemyTileLocation + mainSpawnLookAhead);
			spawnItem = Instantiate (obstacleMine, new Vector3 (enemyTilePosition, Random.Range (1, 3), -2), Quaternion.identity) as GameObject;
			GameVars.loadLevelItem("Enemy", spawnItem.name);
		}
		
		x = 2 + enemyFrequency;
		for (int i = 0; i < x; i++) {
			
			Quaternion flip = Quaternion.identity;
			// Rotating 180 degrees about x turns the wall upside down for the ceiling row, which
			// spawns between heights 2 and 3.5.
			flip.eulerAngles = new Vector3 (180, 0, 0);
			
			float enemyTilePosition = Random.Range (enemyTileLocation, enemyTileLocation + mainSpawnLookAhead);
			spawnItem = Instantiate (obstacleWall, new Vector3 (enemyTilePosition, Random.Range (2f, 3.5f), -2), flip) as GameObject;
			GameVars.loadLevelItem("Obstacle", spawnItem.name);
		}
		
		// Reuses x from the ceiling loop, so there are as many floor walls as ceiling walls. Floor
		// walls are unrotated and sit between heights -3.5 and -2.
		for (int i = 0; i < x; i++) {
			float enemyTilePosition = Random.Range (enemyTileLocation, enemyTileLocation + mainSpawnLookAhead);
			spawnItem = Instantiate (obstacleWall, new Vector3 (enemyTilePosition, Random.Range (-3.5f, -2), -2), Quaternion.identity) as GameObject;
			GameVars.loadLevelItem("Obstacle", spawnItem.name);
		}
		
	}

	internal override void calculateLevelTotals () {
		base.calculateLevelTotals ();
	}
	
	internal override void calculateLevelAchievements() {
		
		// Base level Achievements
		base.calculateLevelAchievements ();
		
		// The achievement is reported only when enemiesKilled has no entry under this exact key.
		if (!GameVars.enemiesKilled.ContainsKey ("RedshirtE")) {
			GameVars.achievements.ReportAchievement ("rr.l1sigourney");
		}

	}
	
}
