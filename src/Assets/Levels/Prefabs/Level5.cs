/*
 * Sets up level 5, then hands over to Level.Start, which derives the spawn distances from the
 * values set here; after that it shows the timer and lays out the scenery and pickups. No enemies
 * are placed at start. Level.Update calls the spawnEnemies override each time the main camera
 * nears mainSpawnDistance, and each call fills the window from there to one look-ahead further
 * with cactus monsters, rock walls and speeders. spawnPanels replaces the base layout with its own
 * foreground spacing and a single top-bottom strip.
 */
using UnityEngine;

public class Level5 : Level {

    GameObject Player;

    // Use this for initialization
    public override void Start()
    {
        // levelTime has to be final before base.Start, because the panel counts and the spread of
        // pickups are derived from it; a difficulty above 1 fixes it at 150 seconds.
        levelTime = GameVars.minLevelTime;
        if (GameVars.difficulty > 1)
        {
            levelTime = 150;
        }
        maxPanels = 5;
        maxForeground = 5;
        maxTopBottom = 1;
        maxPanelWidth = 20f;
        GameVars.currentLevel = 5;
        GameVars.currentScene = "Level5";
        GameVars.forwardMovement = true;
        GameVars.nextLevelName = "Level6";
        GameVars.playerOffset = GameVars.playerDefaultOffset;
        exitVideo = "Level_5_CLOSE.mp4";

        base.Start();

        // These run after base.Start because they read maxForegroundDistance and maxEnemyDistance,
        // which it computes.
        displayTimer();
        spawnPanels();
        spawnPickups();
        
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();

    }

    internal override void spawnEnemies()
	{
		float spawnPos = mainSpawnDistance;

		float baseFrequency = enemyFrequency;

		// baseFrequency is a float, so this is the float overload, whose top is inclusive; the
		// loop runs once for each started unit, so frequency 2 gives a value from 1 to 3 and one
		// to three monsters.
		float enemiesToSpawn = Random.Range(1, 1 + baseFrequency);
		GameObject spawnItem;
		//Enemy1
		for(int i = 0; i < enemiesToSpawn; i++)
		{
			float enemyTilePosition = Random.Range(spawnPos, spawnPos + mainSpawnLookAhead);
			spawnItem = Object.Instantiate(Resources.Load("Prefabs/Level5/CactusMonster1", typeof(GameObject)), 
			                             new Vector3(enemyTilePosition, -2.8f, -2f),
			                             Quaternion.identity
			                             ) as GameObject;

            GameVars.loadLevelItem("Enemy", spawnItem.name);
        }

		enemiesToSpawn = Random.Range(1, 1 + baseFrequency);

		//Enemy2
		for(int i = 0; i < enemiesToSpawn; i++)
		{
			float enemyTilePosition = Random.Range(spawnPos, spawnPos + mainSpawnLookAhead);
			spawnItem = Object.Instantiate(Resources.Load("Prefabs/Level5/CactusMonster2", typeof(GameObject)), 
			                             new Vector3(enemyTilePosition, -3.6f, -2f),
			                             Quaternion.identity
			                             ) as GameObject;

            GameVars.loadLevelItem("Enemy", spawnItem.name);
        }

		enemiesToSpawn = Random.Range(1, 1 + baseFrequency);

		//Rockwall
		for(int i = 0; i < enemiesToSpawn; i++)
		{
			float enemyTilePosition = Random.Range(spawnPos, spawnPos + mainSpawnLookAhead);
			spawnItem = Object.Instantiate(Resources.Load("Prefabs/Level5/RockWall", typeof(GameObject)), 
			                             new Vector3(enemyTilePosition, -2.464384f, -2f),
			                             Quaternion.identity
			                             ) as GameObject;

            GameVars.loadLevelItem("Obstacle", spawnItem.name);
        }

		enemiesToSpawn = Random.Range(1, 1 + baseFrequency);

		//Speeder
		for(int i = 0; i < enemiesToSpawn; i++)
		{
			float enemyTilePosition = Random.Range(spawnPos, spawnPos + mainSpawnLookAhead);
			// Integer Range, so the speeder's height is a whole number from -3 to 2.
			spawnItem = Object.Instantiate(Resources.Load("Prefabs/Level5/Speeder", typeof(GameObject)), 
			                             new Vector3(enemyTilePosition, Random.Range(-3, 3), -2f),
			                             Quaternion.identity
			                             ) as GameObject;

            GameVars.loadLevelItem("Enemy", spawnItem.name);
        }

	}

	internal override void spawnPanels()
	{
		for(int i = 0; i < maxForegroundDistance; i++)
		{
			// The integer Range excludes its top, so with maxForeground 5 this picks F1 to F4; x
			// is i times a fresh 8 to 14, and z cycles from 0 to 4.
			Object.Instantiate(Resources.Load("Prefabs/Level" + GameVars.currentLevel + "/F" + Random.Range(1, maxForeground),
			                              typeof(GameObject)),
			                   new Vector3 (Random.Range(8f,14f) * i,0f, i%maxForeground),
			                   Quaternion.identity);
		}

		if(maxTopBottom > 0)
		{
			GameObject tpBtmObj = Object.Instantiate(Resources.Load("Prefabs/Level" + GameVars.currentLevel + "/TopBottom",
			                                                        typeof(GameObject))) as GameObject;
			// A single strip, placed one panel width (20) left of the origin; it keeps the
			// prefab's height and takes this object's depth.
			tpBtmObj.transform.position = new Vector3(maxPanelWidth * -1f, tpBtmObj.transform.position.y, this.transform.position.z);
		}
	}
}
