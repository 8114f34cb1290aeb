/*
 * Sets up the third regular level and routes it to Level3Boss. It sets timing, panel counts and
 * GameVars state, runs the base start-up, then starts the timer, panels and pickups. spawnEnemies
 * scatters wall mounts, floor creatures, two growth types and electric node assemblies through the
 * look-ahead window. The nodes are registered as obstacles and feed a level-specific achievement.
 */
using UnityEngine;

public class Level3 : Level {
	
	private GameObject Player;
	
	public Level3 () : base() {

	}

	public override void Start () {
		
		// Level settings
		levelTime = GameVars.minLevelTime;
		
		if (GameVars.difficulty > 1) {
			levelTime = 150;
		}
		
		maxPanels = 7;
		maxForeground = 5;
		
		GameVars.currentLevel = 3;
		GameVars.currentScene = "Level3";
		GameVars.playerOffset = GameVars.playerDefaultOffset;
		
        // Stored both in GameVars and in the inherited nextLevelName field.
        GameVars.nextLevelName = "Level3Boss";

		//Forward
		GameVars.forwardMovement = true;
		
		nextLevelName = "Level3Boss";
		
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

		
        // Wall mounts come in a fixed number, 2 + baseFrequency. Every other group draws its count
        // from the float Random.Range(1, 1 + baseFrequency), so those loops run between one and 1
        // + baseFrequency times.
        float maxWallEnemies = 2 + baseFrequency;
        GameObject spawnItem;

        for (int i = 0; i < maxWallEnemies; i++)
        {
            float enemyTilePosition = Random.Range(enemyTileLocation, enemyTileLocation + mainSpawnLookAhead);
            // Random.Range(0, 3) uses the int overload, so the height is 0, 1 or 2.
            spawnItem = Instantiate(Resources.Load("Prefabs/Level3/AlienWallMount", typeof(GameObject)), new Vector3(enemyTilePosition, Random.Range(0, 3), -2), Quaternion.identity) as GameObject;
            GameVars.loadLevelItem("Enemy", spawnItem.name);
        }
        
        
        float maxFloorEnemies = Random.Range(1, 1 + baseFrequency);
        

        for (int i = 0; i < maxFloorEnemies; i++)
        {
            float enemyTilePosition = Random.Range(enemyTileLocation, enemyTileLocation + mainSpawnLookAhead);
            // Floor creatures and AlienGrowth2 sit at fixed heights near the bottom and
            // AlienGrowth1 sits at 4 near the top; only x varies.
            spawnItem = Instantiate(Resources.Load("Prefabs/Level3/AlienFloor", typeof(GameObject)), new Vector3(enemyTilePosition, -3.390013f, -2), Quaternion.identity) as GameObject;
            GameVars.loadLevelItem("Enemy", spawnItem.name);
        }
        
        
        float maxGrowth1Enemies = Random.Range(1, 1 + baseFrequency);
        
		
        for (int i = 0; i < maxGrowth1Enemies; i++)
        {
            float enemyTilePosition = Random.Range(enemyTileLocation, enemyTileLocation + mainSpawnLookAhead);
            spawnItem = Instantiate(Resources.Load("Prefabs/Level3/AlienGrowth1", typeof(GameObject)), new Vector3(enemyTilePosition, 4f, -2), Quaternion.identity) as GameObject;
            GameVars.loadLevelItem("Enemy", spawnItem.name);
        }
		

        float maxGrowth2Enemies = Random.Range(1, 1 + baseFrequency);
        
        for (int i = 0; i < maxGrowth2Enemies; i++)
        {
            float enemyTilePosition = Random.Range(enemyTileLocation, enemyTileLocation + mainSpawnLookAhead);
            spawnItem = Instantiate(Resources.Load("Prefabs/Level3/AlienGrowth2", typeof(GameObject)), new Vector3(enemyTilePosition, -3.200000f, -2), Quaternion.identity) as GameObject;
            GameVars.loadLevelItem("Enemy", spawnItem.name);
        }
		        
		float maxElectricNodeAssembly = Random.Range(1, 1 + baseFrequency);
		
		for (int i = 0; i < maxElectricNodeAssembly; i++)
		{
			float enemyTilePosition = Random.Range(enemyTileLocation, enemyTileLocation + mainSpawnLookAhead);
			// Turned 90 degrees about z and placed at z -3, one unit nearer than the other spawns
			// at -2. The height is a float anywhere in the given band.
			spawnItem = Instantiate(Resources.Load("Prefabs/Level3/ElectricNodeAssembly", typeof(GameObject)), new Vector3(enemyTilePosition, Random.Range(-2.88454f, 2.823447f), -3), Quaternion.Euler(0, 0, 90)) as GameObject;
			GameVars.loadLevelItem("Obstacle", spawnItem.name);
		}
    }
	
	/// <summary>
	/// Earned when every ElectricNodeAssembly loaded was destroyed, for example 3 loaded and 3
	/// killed. The key check skips the achievement when none were killed.
	/// </summary>
	internal override void calculateLevelAchievements() {
		
		// Base level Achievements
		base.calculateLevelAchievements ();
		
		// Level 3 specific
		if(GameVars.obstaclesKilled.ContainsKey ("ElectricNodeAssembly") &&
		   ((int)GameVars.obstaclesKilled["ElectricNodeAssembly"])
		   == ((int)GameVars.obstaclesLoaded["ElectricNodeAssembly"])
		   ) {
			GameVars.achievements.ReportAchievement ("rr.l3electrician");
		}

	}
	
}
