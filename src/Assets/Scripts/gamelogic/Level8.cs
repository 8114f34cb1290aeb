/*
 * Runs one round of a four-round level. Start sets this round's timer, panel counts and videos and
 * publishes scene names through GameVars, then calls base.Start before posting the round's message
 * and spawning panels, pickups and middle scenery. Round 4 is the boss round, with no foreground
 * panels, no countdown and no forward movement. spawnEnemies adds enemy types as the round number
 * rises, plus the round's collectible when collectionItem is set. Three missed collectibles fail
 * the round, and endLevel turns that into a retry of the same scene.
 */
using System;
using UnityEngine;

public class Level8 : Level {
	private GameObject Player;
	/// <summary>
	/// Exclusive upper bound for the middle panel number, so 4 picks middlePanel1 to middlePanel3.
	/// </summary>
	private int maxMiddle;
	public int round;
	/// <summary>
	/// Set once by Update so a failure calls endLevel a single time.
	/// </summary>
	private bool failed;
	public string introVid = string.Empty;
	public string exitVid = string.Empty;
	public string collectionItem = string.Empty;
	public string nextLevel = string.Empty;
	public string currentLevelName = string.Empty;
	
	public override void Start () {
		isBossLevel = (this.round == 4);
		// With minLevelTime 90, increment 10 and difficulty 2 this gives 30 + 20 = 50.
		levelTime = GameVars.minLevelTime/3+(GameVars.levelTimeIncrement*GameVars.difficulty);
		maxPanels = 6;
		if(this.round != 4){
			maxForeground = 5;    
		}else{
			maxForeground = 0;
		}
		maxMiddle = 4;
		introVideo = introVid;
		exitVideo = exitVid;
		GameVars.currentLevel = 8f;
		GameVars.currentScene = currentLevelName;
		GameVars.playerOffset = GameVars.playerDefaultOffset;
		GameVars.nextLevelName = nextLevel;
		retainLevelScore = true;
		// The base's next level name is overridden only when the target isn't Level9.
		if(nextLevel != "Level9")
			nextLevelName = nextLevel;
		
		// Runs after the fields above so the base sees this round's values; the boss branch then
		// cancels the levelCountdown invoke.
		base.Start ();
		if (isBossLevel) {
			messageTime = 2;
			GameVars.addMessage("Fight!");
			CancelInvoke("levelCountdown");
			GameVars.forwardMovement = false;
		} else {
			displayTimer();
			GameVars.forwardMovement = true;
		}
		
		if (round == 1) {
			GameVars.addMessage ("Collect All\nThe Mushrooms");
		}
		
		if (round == 2) {
			GameVars.addMessage ("Collect All\nThe Frog Spawn");
		}
		
		if (round == 3) {
			GameVars.addMessage ("Collect All\nThe AntAcids");
		}
		
		spawnPanels ();
		spawnPickups();
		// Panel i lands at about 20.6 to 22 times i, so panel 3 sits between roughly 61.9 and 66.
		for (int i = 0; i < maxForegroundDistance; i++) {
			GameObject middlePanel = (GameObject)Instantiate(Resources.Load("Prefabs/Level" + GameVars.currentLevel + "/middlePanel" + UnityEngine.Random.Range(1,maxMiddle), typeof(GameObject)));
			middlePanel.transform.position = new Vector3 (UnityEngine.Random.Range(20.63765f, 22) * i, middlePanel.transform.position.y,middlePanel.transform.position.z);
		}
	}
	
	// Update is called once per frame
	public override void Update () {
		base.Update ();
		// The failed and ending checks stop further misses from calling endLevel again while the
		// level closes.
		if (this.collectiblesMissed >= 3 && !failed && !GameVars.ending) {
			failed = true;
			endLevel();
		}
	}
	
	internal override void endLevel() {
		// A failed round points nextLevelName back at this scene and sets retryLevel, so leaving
		// replays the round.
		missionComplete = !failed;
	   if (failed) {
			nextLevelName = currentLevelName;
			GameVars.addMessage("Mission Failed!");
			messageTime = 3;
			GameVars.retryLevel = true;
		}else{
			GameVars.addMessage("Mission Complete!");	
		}
		base.endLevel();
	}
	
	
	/// <summary>
	/// Does nothing while paused.
	/// </summary>
	void endCountdown() {
		if(!GameVars.paused){
			GameVars.ending = true;	
		}	
	}
	
	internal override void spawnEnemies()
	{
		float spawnLimit = mainSpawnDistance;
		float enemyCount = enemyFrequency;
		// The loop bound is a float, so enemyFrequency 1.5 gives 3.5 and four jungle spitters (i =
		// 0 to 3).
		float count = 2 + enemyCount;
		GameObject enemy;
		for (int i = 0; i < count; i++) {
			float enemyTilePosition = UnityEngine.Random.Range (spawnLimit, spawnLimit + mainSpawnLookAhead);
			enemy = (GameObject)Instantiate (Resources.Load ("Prefabs/Level8/SpitterJungle", typeof(GameObject)), new Vector3 (enemyTilePosition, -3.15788f, -2f), Quaternion.identity);
			GameVars.loadLevelItem("Enemy",enemy.name);
		}
		// Ceiling spitters appear only in rounds 1 and 2, flipped 180 degrees at y 3.3.
		if (round < 3) {
			count = UnityEngine.Random.Range (1f, 1f + enemyCount);
			for (int i = 0; i < count; i++) {
				float enemyTilePosition = UnityEngine.Random.Range (spawnLimit, spawnLimit + mainSpawnLookAhead);
				enemy = (GameObject)Instantiate (Resources.Load ("Prefabs/Level8/SpitterTop", typeof(GameObject)), new Vector3 (enemyTilePosition, 3.3f, -2f), Quaternion.Euler (0, 0, 180));
				GameVars.loadLevelItem("Enemy",enemy.name);
			}
		}
		count = UnityEngine.Random.Range (1f, 1f + enemyCount);
		// Raptors come from round 2 on and monkeys from round 3 on; count is drawn even when the
		// loop is skipped.
		if (round > 1) {
			for (int i = 0; i < count; i++) {
				float enemyTilePosition = UnityEngine.Random.Range (spawnLimit, spawnLimit + mainSpawnLookAhead);
				enemy = (GameObject)Instantiate (Resources.Load ("Prefabs/Level8/Raptor", typeof(GameObject)), new Vector3 (enemyTilePosition, -3, -2f), Quaternion.identity);
				GameVars.loadLevelItem("Enemy",enemy.name);
			}
		}
		count = UnityEngine.Random.Range (1f, 1f + enemyCount);
		if (round > 2) {
			for (int i = 0; i < count; i++) {
				float enemyTilePosition = UnityEngine.Random.Range (spawnLimit, spawnLimit + mainSpawnLookAhead);
				enemy = (GameObject)Instantiate (Resources.Load ("Prefabs/Level8/Monkey", typeof(GameObject)), new Vector3 (enemyTilePosition, UnityEngine.Random.Range (2f, 3.5f), -2f), Quaternion.identity);
				GameVars.loadLevelItem("Enemy",enemy.name);
			}
		}
		// Collectibles use the enemy placement but are registered as Pickup.
		if (collectionItem != string.Empty) {
			count = UnityEngine.Random.Range (1f, 1f + enemyCount);
			for (int i = 0; i < count; i++) {
				float enemyTilePosition = UnityEngine.Random.Range (spawnLimit, spawnLimit + mainSpawnLookAhead);
				enemy = (GameObject)Instantiate (Resources.Load ("Prefabs/Level8/" + collectionItem, typeof(GameObject)), new Vector3 (enemyTilePosition, UnityEngine.Random.Range (-2f, 3f), -2f), Quaternion.identity);
				GameVars.loadLevelItem("Pickup",enemy.name);
			}
		}
	}	
	
	internal override void calculateLevelAchievements()
	{
		base.calculateLevelAchievements ();
		if (GameVars.enemiesKilled.ContainsKey ("Raptor")) {
			if ((int)GameVars.enemiesKilled["Raptor"] == (int)GameVars.enemiesLoaded["Raptor"]) {
				GameVars.achievements.ReportAchievement("rr.l8destroyed");
			}		
		}
		if (round == 4) {
			if (GameVars.pickupsPickedup.ContainsKey ("Mushroom") &&
				GameVars.pickupsPickedup.ContainsKey ("AntAcids") &&
				GameVars.pickupsPickedup.ContainsKey ("FrogSpawn")) {
				// Compares totals across the three types: loaded counts of 4, 3 and 5 need 12
				// picked up in all.
				if ((int)GameVars.pickupsPickedup["Mushroom"] + (int)GameVars.pickupsPickedup["AntAcids"] + (int)GameVars.pickupsPickedup["FrogSpawn"] == (int)GameVars.pickupsLoaded["Mushroom"] + (int)GameVars.pickupsLoaded["AntAcids"] + (int)GameVars.pickupsLoaded["FrogSpawn"]) {
					GameVars.achievements.ReportAchievement("rr.l8overachiever");
				}		
			}
		}
	}
}
