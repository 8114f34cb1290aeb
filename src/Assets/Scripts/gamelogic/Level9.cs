/*
 * Sets up the river level. Start posts the jump hint, picks the level time and publishes scene
 * names and videos. It then runs base.Start, centres the player using the camera's world-space
 * width, clamps the player's lowest height and spawns panels, pickups and middle scenery. Each
 * spawnEnemies call places bats, cave spitters and one river rock ahead of the spawn distance. The
 * rock-skipping achievement depends on totalRocksHit staying zero.
 */
using System;
using UnityEngine;

public class Level9 : Level {
	private int maxMiddle;
	public int totalRocksHit;
	
	public override void Start () {
		GameVars.addMessage("Jump over the river rocks");
		messageTime = 4;
		
		// Any difficulty above 1 replaces the minimum with a fixed 150.
		levelTime = GameVars.minLevelTime;
		if (GameVars.difficulty > 1)
		{
			levelTime = 150f;	
		}
		
		maxPanels = 6;
		maxForeground = 5;    
		maxMiddle = 4;
		GameVars.currentLevel = 9f;
		GameVars.currentScene = "Level9";
		GameVars.nextLevelName = "Level10";
		GameVars.forwardMovement = true;
		introVideo = "Level_9_OPEN.mp4";
		exitVideo = "Level_9_CLOSE.mp4";
		base.Start ();
		// windowRef.x is the screen's right edge in world units, so a 17.8 edge and a 1.8-wide
		// player give an offset of 8.
		windowRef = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));	
		GameVars.playerOffset = ((windowRef.x) - GameVars.Player.transform.localScale.x)/2;
		displayTimer();
		GameVars.Player.GetComponent<PlayerController>().setMinY(-2f);
		
		spawnPanels ();
		spawnPickups();
		for (int i = 0; i < maxForegroundDistance; i++) {
			GameObject middlePanel = (GameObject)Instantiate(Resources.Load("Prefabs/Level" + GameVars.currentLevel + "/middlePanel" + UnityEngine.Random.Range(1,maxMiddle), typeof(GameObject)));
			middlePanel.transform.position = new Vector3 (UnityEngine.Random.Range(21f, 24f) * i, middlePanel.transform.position.y,middlePanel.transform.position.z);
		}
	}
	
	// Update is called once per frame
	public override void Update () {
		base.Update ();
	}
	
	internal override void spawnEnemies()
	{
		float spawnLimit = mainSpawnDistance;
		float enemyCount = enemyFrequency;
		float count = 2 + enemyCount;
		GameObject enemy;
		for (int i = 0; i < count; i++) {
			float enemyTilePosition = UnityEngine.Random.Range (spawnLimit, spawnLimit + mainSpawnLookAhead);
			enemy = (GameObject)Instantiate(Resources.Load("Prefabs/Level9/Bat1", typeof(GameObject)), new Vector3(enemyTilePosition, UnityEngine.Random.Range(2.6f,4f), -2f), Quaternion.identity);
			GameVars.loadLevelItem("Enemy",enemy.name);
		}
		// Bat2 uses a wider range than the other groups: enemyFrequency 1 gives a loop bound
		// between 1 and 4.
		count = UnityEngine.Random.Range(1f, 3f + enemyCount);
		for (int i = 0; i < count; i++) {
			float enemyTilePosition = UnityEngine.Random.Range (spawnLimit, spawnLimit + mainSpawnLookAhead);
			enemy = (GameObject)Instantiate(Resources.Load("Prefabs/Level9/Bat2", typeof(GameObject)), new Vector3(enemyTilePosition, UnityEngine.Random.Range(2.6f,4f), -2f), Quaternion.identity);
			GameVars.loadLevelItem("Enemy",enemy.name);
		}
		count = UnityEngine.Random.Range (1f, 1f + enemyCount);
		for (int i = 0; i < count; i++) {
			float enemyTilePosition = UnityEngine.Random.Range (spawnLimit, spawnLimit + mainSpawnLookAhead);
			enemy = (GameObject)Instantiate(Resources.Load("Prefabs/Level9/SpitterCave", typeof(GameObject)), new Vector3(enemyTilePosition, -3.5f, -2f), Quaternion.identity);
			GameVars.loadLevelItem("Enemy",enemy.name);
		}
		count = 1f;
		for (int i = 0; i < count; i++) {
			float enemyTilePosition = UnityEngine.Random.Range (spawnLimit, spawnLimit + mainSpawnLookAhead);
			// The rock is one of RiverRock1 to RiverRock3, and unlike the enemies it isn't
			// registered with loadLevelItem.
			enemy = (GameObject)Instantiate(Resources.Load("Prefabs/Level9/RiverRock" + UnityEngine.Random.Range(1, 4), typeof(GameObject)), new Vector3(enemyTilePosition, -3.9f, 0), Quaternion.identity);
		}
	}
	
	internal override void calculateLevelAchievements()
	{
		// Only the rock-skipping achievement is reported here, without calling the base
		// calculation.
		if (this.totalRocksHit == 0) {
			GameVars.achievements.ReportAchievement ("rr.l9skippin");	
		}
	}
	
}
