/*
 * Runs the shared life of a level. Start resets the player and the level state, derives spawn
 * distances from the settings each subclass writes first, and starts a one-second countdown. On
 * every unpaused frame, Update moves four cameras at their per-minute speeds, calls the subclass
 * spawnEnemies as the main camera nears the next window, and expires messages. When time runs out
 * or killBoss fires, endLevel runs once: it banks coins, reports achievements if the mission is
 * complete, then waits for messages before the transition and loading nextLevelName.
 */
using UnityEngine;
using System.Collections;

// Base of every level: moves the cameras, spawns the level, counts down its time and ends it.
public class Level : MonoBehaviour {

	// Level settings, set by each level before base.Start ()
	public float levelTime = GameVars.minLevelTime;
	/// <summary>
	/// Panel prefabs are picked with an integer Range that stops one below this count, so 5 means
	/// P1 to P4; zero skips the background panels entirely.
	/// </summary>
	public int maxPanels = 0;
	public int maxForeground = 0;
	public int maxTopBottom = 0;
	public float maxPanelWidth = 20f;
	public float maxForegroundWidth = 10f;
	public float minForegroundWidth = 5.701744f;
	public string introVideo = "";
	public string exitVideo = "";
	public string nextLevelName = "LevelComplete";
	public bool retainLevelScore = false;
	public bool isBossLevel = false;
	public float messageTime = 2;

	// What the player may use, and how the level ends
	public bool enableWeapon = true;
	public bool enableShield = true;
	public bool enableThruster = true;
	public bool missionComplete = true;
	public bool skipTransition = false;

	public float LevelPlayerOffset;
	public float musicVolume;
	public Vector3 windowRef;
	public Vector3 screenRef;
	public int enemyFrequency;
	public int collectiblesMissed = 0;

	// Spawn distances, derived from the settings above
	public float mainSpawnDistance;
	public float mainSpawnLookAhead;
	public float maxEnemyDistance;
	public int maxForegroundDistance;
	public int maxBackgroundDistance;
	public int maxTopBottomDistance;

	private GameObject backgroundCam;
	private GameObject foregroundCam;
	private GameObject topBottomCam;
	private bool showTimer = false;
	private float messageTimer = 0;
	private int levelStartCoins;
	private GUIStyle messageStyle;

	public virtual void Start () {

		GameVars.Player = GameObject.Find("Player");
		GameVars.Player.GetComponent<PlayerController>().resetLives();
		GameVars.Player.GetComponent<PlayerController>().resetHealth();
		GameVars.Player.GetComponent<PlayerController>().resetShield();

		if (!retainLevelScore) {
			GameVars.initLevel();
		}
		// Taken after initLevel, so a level that keeps its score banks only the coins gained from
		// this point on.
		levelStartCoins = GameVars.levelCoinsCollected;

		GameVars.paused = false;
		GameVars.ending = false;
		GameVars.displayGUI = true;
		GameVars.displayPause = true;

		LevelPlayerOffset = GameVars.playerOffset;
		musicVolume = Camera.main.GetComponent<AudioSource>().volume;

		windowRef = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));
		screenRef = windowRef;

		backgroundCam = GameObject.Find("Background Camera");
		foregroundCam = GameObject.Find("Foreground Camera");
		topBottomCam = GameObject.Find("TopBottom Camera");

		// One more of each enemy for each step of difficulty
		enemyFrequency = GameVars.difficulty;

		// The camera goes mainCamDistance in a minute, and enemies are spawned five seconds ahead of it
		maxEnemyDistance = GameVars.mainCamDistance;
		// With mainCamDistance 120 the window is 10 units: the first spawn comes once the camera
		// reaches x 5 and fills 15 to 25, and then the window moves on to 25.
		mainSpawnLookAhead = maxEnemyDistance / 12;
		mainSpawnDistance = 15;

		maxBackgroundDistance = panelsToCover(GameVars.backgroundCamDistance, maxPanelWidth);
		maxForegroundDistance = panelsToCover(GameVars.foregroundCamDistance, minForegroundWidth);
		maxTopBottomDistance = panelsToCover(GameVars.topBottomCamDistance, maxPanelWidth);

		messageStyle = new GUIStyle();
		messageStyle.font = GameVars.GUIfont;
		messageStyle.fontSize = Mathf.RoundToInt(Screen.height/15);
		messageStyle.alignment = TextAnchor.MiddleCenter;
		messageStyle.normal.textColor = new Color(1f,1f,1f);

		if (introVideo != "" && !GameVars.retryLevel) {
			Handheld.PlayFullScreenMovie(introVideo, Color.black, FullScreenMovieControlMode.CancelOnInput);
		}
		GameVars.retryLevel = false;

		InvokeRepeating("levelCountdown", 1, 1);
	}

	// How many panels of a width cover what a camera, at its distance a minute, goes over the level
	private int panelsToCover (float distance, float width) {
		if (width <= 0) {
			return 0;
		}
		// For 60 units a minute over 150 seconds the camera covers 150 units; at width 20 that is
		// 7.5, rounded up to 8, plus one spare makes 9. A width of zero or less returns 0 instead
		// of dividing by it.
		return Mathf.CeilToInt(distance * (levelTime / 60) / width) + 1;
	}

	public virtual void Update () {

		if (GameVars.paused) {
			return;
		}

		if (GameVars.forwardMovement) {
			moveCamera(Camera.main.gameObject, GameVars.mainCamDistance);
			moveCamera(backgroundCam, GameVars.backgroundCamDistance);
			moveCamera(foregroundCam, GameVars.foregroundCamDistance);
			moveCamera(topBottomCam, GameVars.topBottomCamDistance);
		}
		screenRef = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));

		// Testing against the window start minus one look-ahead spawns each window before the
		// camera reaches it; adding the look-ahead afterwards moves the window on, so each window
		// is filled once.
		if (Camera.main.transform.position.x >= mainSpawnDistance - mainSpawnLookAhead) {
			spawnEnemies();
			mainSpawnDistance += mainSpawnLookAhead;
		}

		if (GameVars.messages.Count > 0) {
			messageTimer += Time.deltaTime;
			// Messages show one at a time from the front of the list, each for messageTime seconds
			// of unpaused play.
			if (messageTimer >= messageTime) {
				GameVars.messages.RemoveAt(0);
				messageTimer = 0;
			}
		}
	}

	private void moveCamera (GameObject cam, int distance) {
		// Cameras are found by name and may be missing; dividing by 60f turns the per-minute
		// distance into units per second.
		if (cam) {
			cam.transform.Translate(new Vector3(distance / 60f * Time.deltaTime, 0, 0));
		}
	}

	void levelCountdown () {
		if (!GameVars.paused) {
			// The countdown stops while the game is paused, but the end check still runs on every
			// tick.
			levelTime--;
		}
		if (levelTime <= 0) {
			endLevel();
		}
	}

	internal void displayTimer () {
		showTimer = true;
	}

	internal virtual void OnGUI () {

		if (GameVars.displayGUI) {
			if (GameVars.messages.Count > 0) {
				GUI.Label(new Rect(0, Screen.height * .3f, Screen.width, Screen.height * .2f), GameVars.messages[0], messageStyle);
			}
			if (showTimer) {
				// Shows whole minutes and two-digit seconds, so 125 seconds reads as 2:05.
				GUI.Label(new Rect(5, 5, Screen.width * .2f, Screen.height * .1f), Mathf.RoundToInt(levelTime) / 60 + ":" + (Mathf.RoundToInt(levelTime) % 60).ToString("00"), messageStyle);
			}
		}

		if (GameVars.displayPause && !GameVars.paused && !GameVars.ending) {
			if (GUI.Button(new Rect(Screen.width - Screen.height * .15f - 5, 5, Screen.height * .15f, Screen.height * .15f), "Pause")) {
				pauseGame(true);
			}
		}
	}

	public void pauseGame (bool p) {
		GameVars.paused = p;
		GameObject.Find("PauseScreen").GetComponent<PauseScreen>().enable(p);
	}

	internal virtual void endLevel () {

		// Both the countdown and the delayed call from killBoss can reach this point; the ending
		// flag turns the second call into a no-op.
		if (GameVars.ending) {
			return;
		}
		GameVars.ending = true;
		CancelInvoke("levelCountdown");

		// Coins are banked on every ending, but achievements are reported only when the mission is
		// complete.
		calculateLevelTotals();
		if (missionComplete) {
			calculateLevelAchievements();
		}

		StartCoroutine(loadNextLevel());
	}

	IEnumerator loadNextLevel () {

		// Let the player read the last messages
		while (GameVars.messages.Count > 0) {
			yield return null;
		}

		if (!skipTransition) {
			Instantiate(Resources.Load("Menu/MenuClose", typeof(GameObject)), new Vector3(0, 0, -9.0f), Quaternion.identity);
			yield return new WaitForSeconds(1.2f);

			if (missionComplete && exitVideo != "") {
				Handheld.PlayFullScreenMovie(exitVideo, Color.black, FullScreenMovieControlMode.CancelOnInput);
			}
		}

		Application.LoadLevel(nextLevelName);
	}

	public void killBoss () {
		missionComplete = true;
		Invoke("endLevel", 2);
	}

	internal virtual void calculateLevelTotals () {
		// Adds only this level's gain to the stored total: 40 coins at the start and 55 at the end
		// add 15.
		PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + GameVars.levelCoinsCollected - levelStartCoins);
	}

	// Each level reports its own achievements
	internal virtual void calculateLevelAchievements () {
	}

	internal virtual void spawnPanels () {

		string folder = "Prefabs/Level" + GameVars.currentLevel;

		if (maxPanels > 0) {
			// Starting at -1 puts one panel left of the origin. z drops by 0.001 per panel in a
			// cycle of six so neighbours sit at distinct depths; the C# remainder gives -1 for i =
			// -1, so that panel sits at 1.001.
			for (int i = -1; i < maxBackgroundDistance; i += 1) {
				GameObject tempPanel = Instantiate(Resources.Load(folder + "/P" + Random.Range(1, maxPanels), typeof(GameObject))) as GameObject;
				tempPanel.transform.position = new Vector3(maxPanelWidth * i, tempPanel.transform.position.y, 1.0f - (i % 6 * .001f));
			}
		}

		if (maxForeground > 0) {
			for (int i = -1; i < maxForegroundDistance; i += 1) {
				GameObject tempPanel = Instantiate(Resources.Load(folder + "/F" + Random.Range(1, maxForeground), typeof(GameObject))) as GameObject;
				tempPanel.transform.position = new Vector3(Random.Range(minForegroundWidth, maxForegroundWidth) * i, tempPanel.transform.position.y, tempPanel.transform.position.z);
			}
		}

		if (maxTopBottom > 0) {
			for (int i = -1; i < maxTopBottomDistance; i += 1) {
				GameObject tempPanel = Instantiate(Resources.Load(folder + "/TopBottom", typeof(GameObject))) as GameObject;
				tempPanel.transform.position = new Vector3(maxPanelWidth * i, tempPanel.transform.position.y, tempPanel.transform.position.z);
			}
		}
	}

	internal virtual void spawnEnemies () {
	}

	internal void spawnPickups () {

		// How far the main camera travels over the level, e.g. 120 units a minute for 150 seconds
		// gives 300 units.
		float levelLength = maxEnemyDistance * (levelTime / 60);
		GameObject spawnItem;

		// A coin every ten units
		for (float x = 20; x < levelLength; x += 10) {
			spawnItem = Instantiate(Resources.Load("Pickups/Coin" + Random.Range(1, 4), typeof(GameObject)), new Vector3(x, Random.Range(-2f, 3f), -2), Quaternion.identity) as GameObject;
			GameVars.loadLevelItem("Coin", spawnItem.name);
		}

		// Each other pickup once a minute, counted under the type it scores as
		string[] pickups = { "Offensive", "Defensive", "OneUp", "Shield", "Yam", "BlueShift", "BFGRadio" };
		string[] types = { "Offensive", "Defensive", "Pickup", "Pickup", "Yam", "Pickup", "BFG" };
		// BFGRadio, the last entry, is placed only on levels 3 and 9.
		int kinds = (GameVars.currentLevel == 3 || GameVars.currentLevel == 9) ? pickups.Length : pickups.Length - 1;

		// levelTime/60 is a float, so 150 seconds gives 2.5 and three rounds (minutes 0, 1 and 2).
		for (int minute = 0; minute < levelTime / 60; minute++) {
			for (int i = 0; i < kinds; i++) {
				spawnItem = Instantiate(Resources.Load("Pickups/" + pickups[i], typeof(GameObject)), new Vector3(Random.Range(20, levelLength), Random.Range(-2f, 3f), -2), Quaternion.identity) as GameObject;
				GameVars.loadLevelItem(types[i], spawnItem.name);
			}
		}
	}

	public void addMissedCollectible () {
		collectiblesMissed++;
	}
}
