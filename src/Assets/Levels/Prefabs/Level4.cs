/*
 * Runs level 4 as a race against Yasaki: catching three good pickups fills a row of three slots
 * and moves the player up a round and 1.4 units forward. A bad pickup or a hit clears the row and
 * may drop a round. Start sets the level's timing and layout, spawns Yasaki and lays out the
 * scenery and two sets of pickups. After that, addPickup, hitPlayer and resetProgress move the
 * shared round and totalRoundPickups counts, while the playerAdvancing flag, held by
 * advancePlayer, makes resetProgress ignore hits during a move. At the end, round 5 or above wins
 * and anything lower retries.
 */
using UnityEngine;
using System.Collections;

public class Level4 : Level {

    GameObject Player;
    /// <summary>
    /// Random.Range(1, maxMiddle) excludes its int upper end, so with 4 the middle panels are MP1
    /// to MP3.
    /// </summary>
    int maxMiddle;
    /// <summary>
    /// round starts at 1 and moves by one per advance or drop. It never goes above maxRounds and
    /// never below 1.
    /// </summary>
    internal int round;
    /// <summary>
    /// Counts the good pickups caught this round, 0 to 3, and also numbers the roundPickupN slot
    /// objects that initRound destroys.
    /// </summary>
    internal int totalRoundPickups;
    /// <summary>
    /// While this is true, resetProgress does nothing, so a hit during an advance or a step back
    /// costs nothing.
    /// </summary>
    internal bool playerAdvancing;
    internal int maxRounds = 7;
    internal int winningRound = 5;
	
	// Use this for initialization
	public override void Start () {
		round = 1;
		playerAdvancing = false;

        // levelTime is GameVars.minLevelTime on difficulty 1 or lower and 150 on any higher
        // difficulty. It also sets how many pickups spawnEnemies places.
        levelTime = GameVars.minLevelTime;
		if(GameVars.difficulty > 1)
		{
			levelTime = 150;
		}

		maxPanels = 23;
		maxForeground = 8;
		maxMiddle = 4;
		maxPanelWidth = 3.5f;
		GameVars.currentLevel = 4;
		GameVars.currentScene = "Level4";
		GameVars.playerOffset = GameVars.playerDefaultOffset;
		GameVars.forwardMovement = true;
		GameVars.nextLevelName = "Level5";
		introVideo = "Level_4_OPEN.mp4";
		exitVideo = "Level_4_CLOSE.mp4";
		base.Start ();
		enableWeapon = true;
		enableShield = true;
		missionComplete = false;
		GameVars.Player.GetComponent<PlayerController>().setMinY(-0.3f);

        // The message list is replaced before the race's single message is added, so no earlier
        // message shows alongside it.
        GameVars.messages = new System.Collections.Generic.List<string>();
        GameVars.addMessage("Race Yasaki to the end");
        messageTime = 4;

		displayTimer ();

		// Yasaki starts level with the player at a fixed height. Renaming it lets it be found as
		// "Yasaki" rather than under the clone's name.
		GameObject yasaki = Object.Instantiate(Resources.Load("Prefabs/Level4/Yasaki", typeof(GameObject)), new Vector3(GameVars.Player.transform.position.x, -2.849199f, 0f),Quaternion.identity) as GameObject;
		yasaki.name = "Yasaki";
		
		// These run after currentLevel and levelTime are set, because spawnPanels builds its paths
		// from currentLevel and spawnEnemies sizes its rows from levelTime.
		spawnPanels ();
		spawnEnemies();
	}

	//End Level Notification
	internal override void endLevel()
	{

		// Only the round decides the result: ending at round 4, for example, sets retryLevel and
		// reloads Level4.
		if(round >= winningRound)
		{
			missionComplete = true;
		}
		else
		{
			GameVars.retryLevel = true;		
		}

		if(missionComplete)
		{
				messageTime = 2;
				GameVars.addMessage ("Mission Complete!");
				nextLevelName = "LevelComplete";
		}
		else
		{
				GameVars.addMessage ("Mission Failed!");
				nextLevelName = "Level4";
		}


		base.endLevel ();
	}

	internal void spawnBarProjectile()
	{
		// Cancels its own schedule first, so each run replaces the previous one instead of
		// stacking. The InvokeRepeating at the end then brings the next volley after a fresh
		// random delay of 2.1 to 3.3 s.
		CancelInvoke("spawnBarProjectile");
		Vector3 worldPos = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));


		// The int Random.Range excludes its upper end, so a volley holds 1 to 4 bad pickups on
		// difficulty 1 and up to 6 on difficulty 3.
		int maxItems = Random.Range(1, 4 + GameVars.difficulty);

		for(int i=0; i < maxItems; i++)
		{
			// Each pickup lands 4 to 7 whole units right of the screen's top-right corner in world
			// x, at a height between -3.5 and 0.5, as a random bad kind from 1 to 4.
			float randomX = worldPos.x + Random.Range(4, 8);
			float randomY = Random.Range(-3.5f, 0.5f);

			int randomPickup = Random.Range(1, 5);
			Object.Instantiate (
				Resources.Load ("Prefabs/Level4/l4pu" + randomPickup + "bad",
			                 typeof(GameObject)),
			           new Vector3 (randomX, randomY, -9.5f),
			           Quaternion.identity);
		}

		float fireRate = Random.Range (2.1f, 3.3f);
		InvokeRepeating ("spawnBarProjectile", fireRate, fireRate);
	}

	/// <summary>
	/// Destroys the slot objects roundPickup1 to roundPickupN made by addPickup, skips any that are
	/// already gone, and resets the count.
	/// </summary>
	internal void initRound(){
		for (int i = 1; i <= totalRoundPickups; i++) {
			GameObject pickup = GameObject.Find ("roundPickup" + i);
			
			if (pickup) {
				Destroy(pickup);
			}
			
		}
		totalRoundPickups = 0;
	}

	public void hitPlayer(bool knockBack = false){
		resetProgress (knockBack);
	}

	/// <summary>
	/// With round 3 and two catches, a bad pickup gives no step back, three Xs and a cleared row.
	/// With round 3 and no catches, it gives a step back to round 2 and no Xs. At round 1 only the
	/// row is cleared.
	/// </summary>
	internal void resetProgress(bool knockBack = false){
		if (!playerAdvancing) {
			if (round > 1) {
				if (totalRoundPickups == 0 || knockBack) {
					StartCoroutine (advancePlayer (true));
					StartCoroutine (GameVars.Player.GetComponent<PlayerController>().setQuickBlink());
					round--;
				}
			}
			
			// This check reads the count before initRound resets it to 0.
			if (totalRoundPickups > 0 || knockBack) {
				for (int i = 0; i < 3; i++) {
					GameObject error = Object.Instantiate (
						Resources.Load ("Effects/BigX",
				               typeof(GameObject)),
				    new Vector3 (-1.8f + 1.6f * i, -4.5f, 0f),
				    Quaternion.identity) as GameObject;
					error.layer = 17;
				}
			}

			initRound ();
		}
	}

	public void addPickup(int p, bool good){

		if (good) {

            totalRoundPickups++;
			GameVars.Player.GetComponent<PlayerController>().chargeShield(20);

			// The slot x is -1.8 + 1.6 × (count - 1), which gives -1.8, -0.2 and 1.4 for the first
			// to third catch, the same places as resetProgress's Xs.
			GameObject pickup = Object.Instantiate(
				Resources.Load ("Prefabs/Level4/l4demo" + p + "good",
			                 typeof(GameObject)),
			           new Vector3 (-1.8f + 1.6f * (totalRoundPickups - 1), -4.224006f, 0f),
			           Quaternion.identity) as GameObject;
			
			pickup.name = "roundPickup" + totalRoundPickups;
			pickup.GetComponent<Animator>().Play("l4pu" + p + "good");

			Object.Instantiate(Resources.Load("Prefabs/Level4/Collect Element", typeof(GameObject)), 
			                   new Vector3(pickup.transform.position.x, pickup.transform.position.y, 0),
			                   Quaternion.identity
			                   );

			// A full row advances a round unless it is already at maxRounds (7). Either way the
			// row is cleared and the banner for the current round is shown, so at round 7 a full
			// row only clears.
			if (totalRoundPickups >= 3) {
				if (round != maxRounds) {
					round++;
					StartCoroutine (advancePlayer ());
					StartCoroutine (GameVars.Player.GetComponent<PlayerController>().setQuickBlink());

					for (int i = 0; i < 3; i++) {
						Object.Instantiate(Resources.Load("Prefabs/Level4/Collect Element", typeof(GameObject)), 
						    new Vector3(-1.8f + 1.6f * i, -4.1f, 0f),
						    Quaternion.identity
						);
					}
                }
                
                initRound();
                displayStatusMessage();

			}
		} else {
			resetProgress(false);

		}
	}

    public void displayStatusMessage()
    {
        messageTime = 1;
        // Rounds 3, 4 and 5 each get a banner prefab, and every other round shows none.
        switch (round)
        {
            case 1:
                return;

            case 3:
                Object.Instantiate(Resources.Load("Prefabs/Level4/CatchUp", typeof(GameObject)));
                return;

            case 4:
                Object.Instantiate(Resources.Load("Prefabs/Level4/Tied", typeof(GameObject)));
                return;

            case 5:
                Object.Instantiate(Resources.Load("Prefabs/Level4/FirstPlace", typeof(GameObject)));
                return;

            default:
                return;
        }
    }

	void spawnEnemies()
	{
		int buffer = 10;
		int pickupsPerMinute = 50;
		
		// spacing is the rounded race length divided by 50 in integers. Pickup i gets its own x
		// band from spacing × i up to, but not including, spacing × (i + 1), shifted by buffer.
		// With a length that rounds to 1000, spacing is 20 and pickup 0 lands at x 10 to 29.
		int spacing = Mathf.RoundToInt(maxEnemyDistance)/pickupsPerMinute;
        GameObject pickup;

        for (int i = 0; i < pickupsPerMinute * (levelTime / 60); i++)
		{
			int posX = Random.Range(spacing * i, spacing * (i+1)) + buffer;
			
			pickup = Object.Instantiate(
				Resources.Load ("Prefabs/Level4/l4pu" + Random.Range(1,5) + "good",
			                 typeof(GameObject)),
			           new Vector3 (posX, Random.Range (0.5f, 5), -9.5f),
			           Quaternion.identity) as GameObject;

            GameVars.loadLevelItem("Pickup", pickup.name);
        }

		// The bad set reuses the same bands as the good set, so each band holds one good and one
		// bad pickup, each at a random height from 0.5 to 5.
		for (int i = 0; i < pickupsPerMinute * (levelTime / 60); i++)
		{
			int posX = Random.Range(spacing * i, spacing * (i+1)) + buffer;
			
			pickup = Object.Instantiate(
				Resources.Load ("Prefabs/Level4/l4pu" + Random.Range(1,5) + "bad",
			                 typeof(GameObject)),
			           new Vector3 (posX, Random.Range (0.5f, 5), -9.5f),
			           Quaternion.identity) as GameObject;

            GameVars.loadLevelItem("Pickup", pickup.name);

        }
	}

	internal override void spawnPanels()
	{
		//Parallax
		for (int i = 0; i < 125; i++) 
		{
			// 125 parallax copies, 25.75 apart at depth 9, cover x from 0 to 3193.
			Object.Instantiate(Resources.Load("Prefabs/Level4/parallax", typeof(GameObject)), 
			                   new Vector3(25.75f * i,0f, 9.0f),
			                   Quaternion.identity
			                   );
		}


		// For each step j there is a random MP panel at 13 × j, a P15 at 14.38355 × j on even j,
		// and a P16 at 7 × j when j divides by 3, each keeping its prefab's y and z. At j 0 all
		// three sit at x 0; at j 6 they sit at 78, about 86.3 and 42.
		for(int j = 0; j < maxForegroundDistance; j++)
		{
			GameObject foreground = Object.Instantiate(
				Resources.Load ("Prefabs/Level" + GameVars.currentLevel + "/MP" + Random.Range (1, maxMiddle),
				            typeof(GameObject))) as GameObject;
			
			foreground.transform.position = new Vector3 (13 * j,
			                                             foreground.transform.position.y,
			                                             foreground.transform.position.z);
			if(j % 2 == 0)
			{
				foreground = Object.Instantiate(
					Resources.Load ("Prefabs/Level" + GameVars.currentLevel + "/P15",
				                typeof(GameObject))) as GameObject;
				
				foreground.transform.position = new Vector3 (14.38355f * j,
				                                             foreground.transform.position.y,
				                                             foreground.transform.position.z);
			}

			if(j % 3 == 0)
			{
				foreground = Object.Instantiate(
					Resources.Load ("Prefabs/Level" + GameVars.currentLevel + "/P16",
				                typeof(GameObject))) as GameObject;
				
				foreground.transform.position = new Vector3 (7 * j,
				                                             foreground.transform.position.y,
				                                             foreground.transform.position.z);
			}


		}
	}

	internal IEnumerator advancePlayer(bool backwards = false)
	{
		int dir = 1;
        
		if(backwards)
		{
			dir = -1;
		}
		// The target is 1.4 ahead of currentX, or behind it when moving backwards, and
		// playerAdvancing stays true for the 1.1 s wait.
		GameVars.Player.GetComponent<PlayerController>().targetX = GameVars.Player.GetComponent<PlayerController>().currentX + (1.4f * dir);
		playerAdvancing = true;
        yield return new WaitForSeconds (1.1f);
        playerAdvancing = false;
	}

    internal override void calculateLevelAchievements()
    {
        base.calculateLevelAchievements();

        //Collect every l4pu1, l4pu2 and l4pu3 pickup
        if (GameVars.pickupsPickedup.ContainsKey("l4pu1good") &&
            GameVars.pickupsPickedup.ContainsKey("l4pu2good") &&
            GameVars.pickupsPickedup.ContainsKey("l4pu3good"))
        {
            // This is reached only when all three kinds have been picked up at least once. The
            // achievement needs the picked total of the three kinds to equal their loaded total.
            if ((int)GameVars.pickupsPickedup["l4pu1good"] +
                (int)GameVars.pickupsPickedup["l4pu2good"] +
                (int)GameVars.pickupsPickedup["l4pu3good"]
                ==
                (int)GameVars.pickupsLoaded["l4pu1good"] +
                (int)GameVars.pickupsLoaded["l4pu2good"] +
                (int)GameVars.pickupsLoaded["l4pu3good"])
            {
                GameVars.achievements.ReportAchievement("rr.l4gunbae");
            }
        }

        //Collect every l4pu4 pickup
        if (GameVars.pickupsPickedup.ContainsKey("l4pu4good") && (int)GameVars.pickupsPickedup["l4pu4good"] == (int)GameVars.pickupsLoaded["l4pu4good"])
        {
            GameVars.achievements.ReportAchievement("rr.l4robomeo");
        }
    }
}
