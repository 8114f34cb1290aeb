/*
 * Runs the tenth regular level. It schedules repeating blood splatter effects and sets the level's
 * timing and GameVars state, including both videos. It then runs the base start-up and calls the
 * timer, panel, enemy and pickup builders directly from Start. spawnEnemies places rockets,
 * speeders and mines at random positions inside the look-ahead window past mainSpawnDistance.
 */
using UnityEngine;

public class Level10 : Level {

	private GameObject Player;
	
	public Level10 () : base() {

	}

	public override void Start () {
		
		// Bloody walls
		InvokeRepeating("spawnBlood", 0.5f, 0.5f);
		InvokeRepeating("spawnBlood", 1.0f, 1.0f);
		InvokeRepeating("spawnBlood", 1.4f, 1.4f);
		InvokeRepeating("spawnBlood", 1.1f, 1.1f);
		// Level settings
		levelTime = GameVars.minLevelTime;
		
		if (GameVars.difficulty > 1) {
			levelTime = 150;
		}
		
		maxPanels = 9;
		maxForeground = 5;
		GameVars.currentLevel = 10;
		GameVars.currentScene = "Level10";
		GameVars.playerOffset = GameVars.playerDefaultOffset;
		GameVars.nextLevelName = "Level10Boss";
		
		//Forward
		GameVars.forwardMovement = true;
		
		introVideo = "Level_10_OPEN.mp4";
		exitVideo = "Level_10_CLOSE.mp4";
		
		nextLevelName = "Level10Boss";
		
		base.Start ();
		displayTimer();
		spawnPanels();
		spawnEnemies();
		spawnPickups();
	}
	
	public override void Update () {

		base.Update();
	}
	
	internal override void spawnEnemies()
	{
		
		float enemyTileLocation = mainSpawnDistance;
		float baseFrequency = enemyFrequency;
		
		//rocket
		float maxRocketEnemies = Random.Range (1, 3 + baseFrequency);
		GameObject spawnItem;
		
		for (int i = 0; i < maxRocketEnemies; i++) {
			float enemyTilePosition = Random.Range (enemyTileLocation, enemyTileLocation + mainSpawnLookAhead);
			spawnItem = Instantiate (Resources.Load ("Prefabs/Level10/Rocket2", typeof (GameObject)), new Vector3 (enemyTilePosition, Random.Range (-3, 3), -1), Quaternion.identity) as GameObject;
			GameVars.loadLevelItem ("Enemy", spawnItem.name);
		}
		
		//Speeder
		float maxSpeederEnemies = Random.Range (1, 1 + baseFrequency);
		
		for (int i = 0; i < maxSpeederEnemies; i++) {
			float enemyTilePosition = Random.Range (enemyTileLocation, enemyTileLocation + mainSpawnLookAhead);
			spawnItem = Instantiate (Resources.Load ("Prefabs/Level10/Speeder2", typeof (GameObject)), new Vector3 (enemyTilePosition, Random.Range (1, 3), -2), Quaternion.identity) as GameObject;
			GameVars.loadLevelItem ("Enemy", spawnItem.name);
		}
		
		//Mine
		float maxMineEnemies = Random.Range (1, 2 + baseFrequency);
		
		for (int i = 0; i < maxMineEnemies; i++) {
			float enemyTilePosition = Random.Range (enemyTileLocation, enemyTileLocation + mainSpawnLookAhead);
			spawnItem = Instantiate (Resources.Load ("Prefabs/Level10/Mine", typeof(GameObject)), new Vector3 (enemyTilePosition, Random.Range (1, 3), -2), Quaternion.identity) as GameObject;
			GameVars.loadLevelItem ("Enemy", spawnItem.name);
		}
	}
	
	/// <summary>
	/// Each call made while the game is unpaused adds five splatters just ahead of the camera. The
	/// exclusive int ranges pick BloodL1 to BloodL4, an x from camera x + 7.5 to camera x + 11.5,
	/// and a y of -3, -2 or -1.
	/// </summary>
	void spawnBlood() {
		if (GameVars.paused == false) {
			for (int i = 0; i < 5; i++) {
				Instantiate (Resources.Load ("Effects/BloodL" + Random.Range (1, 5), typeof(GameObject)), new Vector3 (Camera.main.transform.position.x + (6.5f + Random.Range (1, 6)), Random.Range (-3, 0), -2), Quaternion.identity);
			}
		}
	}
}
