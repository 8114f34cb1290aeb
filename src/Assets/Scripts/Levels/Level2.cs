/*
 * Sets up the second level with no background panels, foreground pieces between 20 and 30 wide,
 * and a player offset of 3. After the base start-up it starts the timer, panels and pickups.
 * spawnEnemies fills the look-ahead window with a fixed number of mines and random numbers of
 * three asteroid types and fighters. Asteroids are registered as obstacles and everything else as
 * enemies. An extra achievement requires every loaded asteroid to be destroyed.
 */
using UnityEngine;

public class Level2 : Level {
	
	private GameObject Player;
	
	public Level2 () : base() {

	}

	public override void Start () {
		
		// Level settings
		levelTime = GameVars.minLevelTime;
		
		if (GameVars.difficulty > 1) {
			levelTime = 150;
		}
		
		maxPanels = 0;
		maxForeground = 4;
		
		maxPanelWidth = 22; 
		maxForegroundWidth = 30;
		
		maxTopBottom = 0;
		
		minForegroundWidth = 20;
		
		GameVars.currentLevel = 2;
		GameVars.currentScene = "Level2";
		// A fixed offset of 3 replaces the playerDefaultOffset that the other levels use.
		GameVars.playerOffset = 3;
		
		GameVars.nextLevelName = "LevelSelect";

		//Forward
		GameVars.forwardMovement = true;
		
		base.Start ();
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
		float baseFrequency = enemyFrequency;
		
		// Mines
		float maxMineEnemies = 2 + baseFrequency;
		GameObject spawnItem;
		
		for (int i = 0; i < maxMineEnemies; i++) {
			float enemyTilePosition = Random.Range (enemyTileLocation, enemyTileLocation + mainSpawnLookAhead);
			spawnItem = Instantiate (Resources.Load ("Prefabs/Level2/SpaceMine", typeof (GameObject)), new Vector3 (enemyTilePosition, Random.Range (1, 3), -2), Quaternion.identity) as GameObject;
			GameVars.loadLevelItem ("Enemy", spawnItem.name);
		}
		
		//Enemy Asteroid A
		float maxObstacleA = Random.Range(1, 1 + baseFrequency);
		
		for(int i = 0; i < maxObstacleA; i++) {
			float enemyTilePosition = Random.Range (enemyTileLocation, enemyTileLocation + mainSpawnLookAhead);
			// The int range -3 to 3 gives heights -3 to 2.
			spawnItem = Instantiate(Resources.Load("Prefabs/Level2/AsteroidA", typeof(GameObject)), new Vector3(enemyTilePosition, Random.Range(-3, 3), -2), Quaternion.identity) as GameObject;
			GameVars.loadLevelItem("Obstacle", spawnItem.name);
		}
		
		//Enemy Asteroid B
		float maxObstacleB = Random.Range(1, 1 + baseFrequency);
		
		for (int i = 0; i < maxObstacleB; i++) {
			float enemyTilePosition = Random.Range (enemyTileLocation, enemyTileLocation + mainSpawnLookAhead);
			spawnItem = Instantiate(Resources.Load("Prefabs/Level2/AsteroidB", typeof(GameObject)), new Vector3(enemyTilePosition, Random.Range(-3, 3), -2), Quaternion.identity) as GameObject;
			GameVars.loadLevelItem("Obstacle", spawnItem.name);
		}
		
		//Enemy Asteroid C
		float maxObstacleC = Random.Range(1, 1 + baseFrequency);
		
		for (int i = 0; i < maxObstacleC; i++) {
			float enemyTilePosition = Random.Range (enemyTileLocation, enemyTileLocation + mainSpawnLookAhead);
			spawnItem = Instantiate(Resources.Load("Prefabs/Level2/AsteroidC", typeof(GameObject)), new Vector3(enemyTilePosition, Random.Range(-3, 3), -2), Quaternion.identity) as GameObject;
			GameVars.loadLevelItem("Obstacle", spawnItem.name);
		}

		//Fighter
		float maxFighter = Random.Range(1, 1 + baseFrequency);
		
		for (int i = 0; i < maxFighter; i++) {
			float enemyTilePosition = Random.Range (enemyTileLocation, enemyTileLocation + mainSpawnLookAhead);
			spawnItem = Instantiate(Resources.Load("Prefabs/Level2/Fighter", typeof(GameObject)), new Vector3(enemyTilePosition, Random.Range(-3, 3), -2), Quaternion.identity) as GameObject;
			GameVars.loadLevelItem("Enemy", spawnItem.name);
		}
	}
	
	/// <summary>
	/// Adds to the base achievements. All three asteroid types must appear in obstaclesKilled, and
	/// the summed loaded count must equal the summed killed count, so 2, 1, 1 loaded against 2, 1,
	/// 1 killed earns it. Totals are compared, not each type.
	/// </summary>
	internal override void calculateLevelAchievements() {
		
		// Base level Achievements
		base.calculateLevelAchievements ();
		
		// Level 2 specific
		if(GameVars.obstaclesKilled.ContainsKey ("AsteroidA") && GameVars.obstaclesKilled.ContainsKey ("AsteroidB") && GameVars.obstaclesKilled.ContainsKey ("AsteroidC") &&
		   ((int)GameVars.obstaclesLoaded["AsteroidA"] + (int)GameVars.obstaclesLoaded["AsteroidB"] + (int)GameVars.obstaclesLoaded["AsteroidC"])
		   == ((int)GameVars.obstaclesKilled["AsteroidA"] + (int)GameVars.obstaclesKilled["AsteroidB"] + (int)GameVars.obstaclesKilled["AsteroidC"])
		   ) {
			GameVars.achievements.ReportAchievement ("rr.l2frack");
		}
	    
	}
}
