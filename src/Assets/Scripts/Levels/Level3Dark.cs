/*
 * Builds a fixed 60 second variant of the third level from its own Level3Dark prefabs. Start runs
 * the base start-up, then lays out the background, foreground and optional top and bottom strips,
 * and scatters a set number of each hazard. Neither spawner here registers instances with
 * GameVars.loadLevelItem, and Start launches no timer or pickups.
 */
using UnityEngine;

public class Level3Dark : Level {
	
	private GameObject Player;
	
	public Level3Dark () : base() {

	}

	public override void Start () {
		
		// Level settings
		levelTime = 60;
		
		maxPanels = 7;
		maxForeground = 5;
		
		GameVars.currentLevel = 3;
		GameVars.currentScene = "Level3Dark";
		GameVars.playerOffset = GameVars.playerDefaultOffset;
		
        GameVars.nextLevelName = "Level3Boss";
		
		//Forward
		GameVars.forwardMovement = true;
		
		base.Start ();

		spawnPanels();
		spawnEnemies();
	}
	
	public override void Update () {
		
		base.Update();
	}

	/// <summary>
	/// One panel and one foreground piece are placed one width behind the origin; the rows then
	/// extend forward from x 0.
	/// </summary>
	internal override void spawnPanels () {

        // Setup walls
        Instantiate(Resources.Load("Prefabs/Level3Dark/P" + Random.Range(1, maxPanels), typeof(GameObject)), new Vector2(maxPanelWidth * -1, 0), Quaternion.identity);
		Instantiate(Resources.Load("Prefabs/Level3Dark/F" + Random.Range(1, maxForeground), typeof(GameObject)), new Vector2(maxForegroundWidth * -1, 0), Quaternion.identity);

		if (maxTopBottom > 0) {
			GameObject tb = Instantiate(Resources.Load("Prefabs/Level3Dark/TopBottom", typeof(GameObject))) as GameObject;
			// Only x is changed; the strip keeps the prefab's own height.
			tb.transform.position = new Vector3(maxPanelWidth * -1, tb.transform.position.y, transform.position.z);
		}

        //add panels!
        for (int i = 0; i < maxBackgroundDistance; i += 1)
        {
            GameObject tempPanel = Instantiate(Resources.Load("Prefabs/Level3Dark/P" + Random.Range(1, maxPanels))) as GameObject;
            // i % 6 lowers z by 0.001 per panel over a six-panel cycle, from 1.0 to 0.995, so
            // neighbouring panels never share a depth.
            tempPanel.transform.position = new Vector3(maxPanelWidth * i, tempPanel.transform.position.y, 1.0f - (i % 6 * .001f));
        }

        for (int i = 0; i < maxForegroundDistance; i += 1)
        {
            GameObject tempPanel = Instantiate(Resources.Load("Prefabs/Level3Dark/F" + Random.Range(1, maxForeground))) as GameObject;
			// Each piece's x is a fresh random width times its index, so the spacing is uneven and
			// the first piece always sits at x 0.
			tempPanel.transform.position = new Vector3(Random.Range(minForegroundWidth, maxForegroundWidth) * i, tempPanel.transform.position.y, tempPanel.transform.position.z);
		}

		if (maxTopBottom > 0) {
			for (int i = 0; i < maxTopBottomDistance; i += 1)
			{
				GameObject tempPanel = Instantiate(Resources.Load("Prefabs/Level3Dark/TopBottom")) as GameObject;
				tempPanel.transform.position = new Vector3(maxPanelWidth * i, tempPanel.transform.position.y, tempPanel.transform.position.z);
			}
		}
		
	}

    /// <summary>
    /// Declared private and called directly from Start. Every loop runs 10 * (levelTime / 60)
    /// times, which is 10 with levelTime 60, and places hazards between x 15 and maxEnemyDistance.
    /// </summary>
    private void spawnEnemies() {

        // Spawn walls...
        for (int b = 0; b < (10 * (levelTime/60)); b += 1)
        {
            Instantiate(Resources.Load("Prefabs/Level3Dark/AlienWallMount", typeof(GameObject)), new Vector3(Random.Range(15, maxEnemyDistance), Random.Range(0, 3), -2), Quaternion.identity);
        }

        // Spawn Floor
        for (int b = 0; b < (10 * (levelTime/60)); b += 1)
        {
            Instantiate(Resources.Load("Prefabs/Level3Dark/AlienFloor", typeof(GameObject)), new Vector3(Random.Range(15, maxEnemyDistance), -3.390013f, -2), Quaternion.identity);
        }

        // Spawn Roof
        for (int b = 0; b < (10 * (levelTime / 60)); b += 1)
        {
            // AlienGrowth1 is flipped 180 degrees about x so it hangs from the top at y 4.548585.
            Instantiate(Resources.Load("Prefabs/Level3Dark/AlienGrowth1", typeof(GameObject)), new Vector3(Random.Range(15, maxEnemyDistance), 4.548585f, -2), Quaternion.Euler(new Vector3(180, 0, 0)));
        }

        for (int b = 0; b < (10 * (levelTime / 60)); b += 1)
        {
            Instantiate(Resources.Load("Prefabs/Level3Dark/AlienGrowth2", typeof(GameObject)), new Vector3(Random.Range(15, maxEnemyDistance), -3.488181f, -2), Quaternion.identity);
        }

        // Electric Nodes
        for (int b = 0; b < (10 * (levelTime / 60)); b += 1)
        {
            Instantiate(Resources.Load("Prefabs/Level3Dark/ElectricNodeAssembly", typeof(GameObject)), new Vector3(Random.Range(15, maxEnemyDistance), Random.Range(-2.88454f, 2.823447f), -2), Quaternion.Euler(0,0,90));
        }


    }
}
