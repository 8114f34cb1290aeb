/*
 * Sets up level 6, a space stage with no background or top-bottom panels, then lets Level.Start
 * derive the distances before laying out the foreground and pickups. As the camera advances,
 * Level.Update calls spawnEnemies for each look-ahead window, which places mines, three kinds of
 * asteroid and fighters, each passed to GameVars.loadLevelItem as an enemy or an obstacle. When
 * the level ends with its mission complete, calculateLevelAchievements compares the kill counts
 * kept in GameVars against the loaded counts for fighters and asteroids.
 */
using UnityEngine;

public class Level6 : Level {

    GameObject Player;

    // Use this for initialization
    public override void Start()
    {
        levelTime = GameVars.minLevelTime;
        if (GameVars.difficulty > 1)
        {
            levelTime = 150;
        }
        maxPanels = 0;
        maxForeground = 3;
        maxPanelWidth = 22f;
        maxForegroundWidth = 30f;
        // panelsToCover divides the foreground camera's travel by this 35-unit width to get
        // maxForegroundDistance; base spawnPanels spaces each panel by a random factor drawn
        // between these two widths.
        minForegroundWidth = 35f;
        maxTopBottom = 0;
        GameVars.currentLevel = 6;
        GameVars.currentScene = "Level6";
        GameVars.playerOffset = GameVars.playerDefaultOffset;
        GameVars.nextLevelName = "Level6Boss";
        // Level.loadNextLevel loads this field, not the GameVars value, so it is what sends the
        // player on to the boss stage.
        nextLevelName = "Level6Boss";
        GameVars.forwardMovement = true;
        base.Start();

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

        // Mines come in a fixed count, three more than the difficulty, so difficulty 2 gives five
        // per window.
        float enemiesToSpawn = baseFrequency + 3;
        GameObject spawnItem;
        //SpaceMine
        for (int i = 0; i < enemiesToSpawn; i++)
        {
            float enemyTilePosition = Random.Range(spawnPos, spawnPos + mainSpawnLookAhead);
            // Integer Range, so each mine sits at height 1 or 2, in the upper half of the screen.
            spawnItem = Object.Instantiate(Resources.Load("Prefabs/Level6/SpaceMine", typeof(GameObject)), 
                                         new Vector3(enemyTilePosition, Random.Range(1, 3), -2f),
                                         Quaternion.identity
                                         ) as GameObject;

            GameVars.loadLevelItem("Enemy", spawnItem.name);
        }

        // Float Range up to 2 plus the frequency: with difficulty 2 the value lies from 1 to 4,
        // giving one to four asteroids of this kind.
        enemiesToSpawn = Random.Range(1, 2 + baseFrequency);

        //Asteroid 1
        for (int i = 0; i < enemiesToSpawn; i++)
        {
            float enemyTilePosition = Random.Range(spawnPos, spawnPos + mainSpawnLookAhead);
            spawnItem = Object.Instantiate(Resources.Load("Prefabs/Level6/Asteroid1", typeof(GameObject)), 
                                         new Vector3(enemyTilePosition, Random.Range(-3, 3), -2f),
                                         Quaternion.identity
                                         ) as GameObject;

            GameVars.loadLevelItem("Obstacle", spawnItem.name);
        }

        enemiesToSpawn = Random.Range(1, 2 + baseFrequency);

        //Asteroid 2
        for (int i = 0; i < enemiesToSpawn; i++)
        {
            float enemyTilePosition = Random.Range(spawnPos, spawnPos + mainSpawnLookAhead);
            spawnItem = Object.Instantiate(Resources.Load("Prefabs/Level6/Asteroid2", typeof(GameObject)), 
                                         new Vector3(enemyTilePosition, Random.Range(-3, 3), -2f),
                                         Quaternion.identity
                                         ) as GameObject;

            GameVars.loadLevelItem("Obstacle", spawnItem.name);
        }

        enemiesToSpawn = Random.Range(1, 2 + baseFrequency);

        //Asteroid 3
        for (int i = 0; i < enemiesToSpawn; i++)
        {
            float enemyTilePosition = Random.Range(spawnPos, spawnPos + mainSpawnLookAhead);
            spawnItem = Object.Instantiate(Resources.Load("Prefabs/Level6/Asteroid3", typeof(GameObject)), 
                                         new Vector3(enemyTilePosition, Random.Range(-3, 3), -2f),
                                         Quaternion.identity
                                         ) as GameObject;

            GameVars.loadLevelItem("Obstacle", spawnItem.name);
        }

        enemiesToSpawn = Random.Range(1, 2 + baseFrequency);

        //Fighter
        for (int i = 0; i < enemiesToSpawn; i++)
        {
            float enemyTilePosition = Random.Range(spawnPos, spawnPos + mainSpawnLookAhead);
            spawnItem = Object.Instantiate(Resources.Load("Prefabs/Level6/Fighter", typeof(GameObject)), 
                                         new Vector3(enemyTilePosition, Random.Range(-3, 3), -2f),
                                         Quaternion.identity
                                         ) as GameObject;

            GameVars.loadLevelItem("Enemy", spawnItem.name);
        }

    }

    internal override void calculateLevelAchievements()
    {
        base.calculateLevelAchievements();

        //Destroy all the fighters
        if (GameVars.enemiesKilled.ContainsKey("Fighter") && (int)GameVars.enemiesKilled["Fighter"] == (int)GameVars.enemiesLoaded["Fighter"])
        {
            // Reached only when at least one fighter was killed and the killed count equals the
            // loaded count; a level with no fighter kills reports nothing. The ContainsKey test
            // comes first so the killed entry is read only once it exists.
            GameVars.achievements.ReportAchievement("rr.l6finalfrontier");
        }

        //Destroy all the rocks
        if (GameVars.obstaclesKilled.ContainsKey("Asteroid1") &&
            GameVars.obstaclesKilled.ContainsKey("Asteroid2") &&
            GameVars.obstaclesKilled.ContainsKey("Asteroid3"))
        {
            // Totals are compared, not each kind: loaded 2, 3 and 1 against killed 2, 3 and 1
            // reports it, and so would killed 3, 2 and 1. Each kind needs at least one kill to get
            // this far.
            if ((int)GameVars.obstaclesKilled["Asteroid1"] +
            (int)GameVars.obstaclesKilled["Asteroid2"] +
            (int)GameVars.obstaclesKilled["Asteroid3"]
            ==
            (int)GameVars.obstaclesLoaded["Asteroid1"] +
            (int)GameVars.obstaclesLoaded["Asteroid2"] +
            (int)GameVars.obstaclesLoaded["Asteroid3"])
            {
                GameVars.achievements.ReportAchievement("rr.l6frack");
            }
        }
    }

}
