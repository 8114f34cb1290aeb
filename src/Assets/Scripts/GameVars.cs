/*
 * Holds game-wide state in static fields, so every scene script reads and writes the same values
 * without an instance. Level scripts report spawned items through loadLevelItem and destroyed or
 * collected ones through addPoints. Both tally counts per item name in hashtables, and addPoints
 * also keeps the running score. initLevel must run before a level to clear those tallies. initGame
 * seeds missing saved settings in PlayerPrefs and starts achievement tracking, while resetGame and
 * enableAllLevels rewrite saved progress.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class GameVars : MonoBehaviour {

	public static string version = "1.0.7";

	/// <summary>
	/// Current lives and shields; addLife and addShield only raise these while they are below 3,
	/// and playerAlive checks that lives are above zero.
	/// </summary>
	public static int playerlives = 3;
	public static int shieldlives = 3;
	public static float currentLevel;

	public static string nextLevelName = "";
	public static float playerOffset = 3f;
	public static float playerDefaultOffset = 0.5f;
	public static bool forwardMovement = true;
	public static bool ending = false;
	public static bool displayGUI = true;
	public static bool videoPlaying =false;
	public static bool displayPause = true;
	public static string videoToLoad;
	public static string currentScene;
	public static GameObject Player;
	/// <summary>
	/// Loaded once when the class is first used; the as cast leaves it null if the asset is missing
	/// or is not a Font.
	/// </summary>
	public static Font GUIfont = Resources.Load("Fonts/gameFont") as Font;
	public static int difficulty = 1;

	public static int minLevelTime = 120; //minimum 2 minutes
	public static int levelTimeIncrement = 30; // add 30 seconds for each level

	// Depth of cameras (how far back they are)
	public static int playerDistance = 450;
	public static int mainCamDistance = 450;
	public static int foregroundCamDistance = 800;
	public static int backgroundCamDistance = 300;
	public static int topBottomCamDistance = 500;

	public static bool paused = false;

	public static bool popupEnabled = false;

	public static int levelEnemiesKilled = 0;
	public static int levelObstaclesKilled = 0;
	public static int levelTotalScore = 0;
	public static int levelPickupsCollected = 0;
	public static int levelCoinsCollected = 0;
	public static int levelOffensiveBonus = 0;
	public static int levelDefensiveBonus = 0;
	public static int levelPickupsMissed = 0;
	public static int levelEnemiesMissed = 0;
	public static int levelObstaclesMissed = 0;
	public static int levelLivesLost = 0;
	public static int levelShieldsLost = 0;
	public static int levelShotsFired = 0;
	public static int levelShieldPress = 0;
	public static int levelHits = 0;
	/// <summary>
	/// Every point award in addPoints is scaled by this factor; initLevel sets it back to 1.
	/// </summary>
	public static int levelPointMultiplier = 1;
	public static int levelPlayerDamage = 0;

	/// <summary>
	/// Each table maps an item name, with the "(Clone)" suffix stripped, to a boxed int count for
	/// the current level.
	/// </summary>
	public static Hashtable enemiesLoaded = new Hashtable();
	public static Hashtable enemiesKilled = new Hashtable();
	public static Hashtable obstaclesLoaded = new Hashtable();
	public static Hashtable obstaclesKilled = new Hashtable();
	public static Hashtable pickupsLoaded = new Hashtable();
	public static Hashtable pickupsPickedup = new Hashtable();

	/// <summary>
	/// Count kills per death method string; initLevel seeds both with PlayerBullet and Shield at
	/// zero.
	/// </summary>
	public static Hashtable obstaclesDeathMethods = new Hashtable();
	public static Hashtable enemiesDeathMethods = new Hashtable();

	public static float levelTotalEnemiesLoaded = 0;
	public static float levelTotalEnemiesKilled = 0;
	public static float levelTotalObstaclesLoaded = 0;
	
	public static bool retryLevel = false;
	public static bool enteringScene = false;

	public static List<string> messages = new List<string>();

	/// <summary>
	/// Replaced with a new tracker on each initGame call.
	/// </summary>
	public static AchievementTracker achievements = new AchievementTracker();



	public static void setLives (int lives) {
		playerlives = lives;
	}


	/// <summary>
	/// Bumps the counter for the given type and records per-name counts for enemies, obstacles and
	/// pickups. For enemies and obstacles it also records per-death-method counts. It then adds the
	/// points scaled by the multiplier. A type matching no case, such as "extra", changes only the
	/// score. For Enemy, Obstacle and Pickup, itemName must not be null because Replace is called
	/// on it. For Enemy and Obstacle, deathMethod must not be null because it is used as a
	/// Hashtable key.
	/// </summary>
	public static void addPoints(int points, string type, string itemName, string deathMethod) {
		switch(type) {

			case "Enemy":
				levelEnemiesKilled++;
				// Unity names instantiated copies with a "(Clone)" suffix, so stripping it pools
				// copies of one prefab: killing two "Drone(Clone)" objects leaves
				// enemiesKilled["Drone"] at 2.
				if (!enemiesKilled.ContainsKey(itemName.Replace("(Clone)", ""))) {
					enemiesKilled.Add(itemName.Replace("(Clone)", ""), 1);
				}else{
					enemiesKilled[itemName.Replace("(Clone)", "")] = (int)enemiesKilled[itemName.Replace("(Clone)", "")] + 1;
				}
				// The first kill by a method adds the key with count 1; later kills unbox the
				// count, add one and store it back.
				if (!enemiesDeathMethods.ContainsKey(deathMethod)) {
					enemiesDeathMethods.Add(deathMethod, 1);
				}else{
					enemiesDeathMethods[deathMethod] = (int)enemiesDeathMethods[deathMethod] + 1;
				}
				break;

			case "Obstacle":
				levelObstaclesKilled++;
				if (!obstaclesKilled.ContainsKey(itemName.Replace("(Clone)", ""))) {
					obstaclesKilled.Add(itemName.Replace("(Clone)", ""), 1);
				}else{
					obstaclesKilled[itemName.Replace("(Clone)", "")] = (int)obstaclesKilled[itemName.Replace("(Clone)", "")] + 1;
				}
				if (!obstaclesDeathMethods.ContainsKey(deathMethod)) {
					obstaclesDeathMethods.Add(deathMethod, 1);
				}else{
					obstaclesDeathMethods[deathMethod] = (int)obstaclesDeathMethods[deathMethod] + 1;
				}
				break;
			case "Pickup":
				levelPickupsCollected++;
				if (!pickupsPickedup.ContainsKey(itemName.Replace("(Clone)", ""))) {
					pickupsPickedup.Add(itemName.Replace("(Clone)", ""), 1);
				}else{
					pickupsPickedup[itemName.Replace("(Clone)", "")] = (int)pickupsPickedup[itemName.Replace("(Clone)", "")] + 1;
				}
				break;
			case "Coin":
				levelCoinsCollected++;
				break;
			case "Offensive":
				levelOffensiveBonus++;
				break;
			case "Defensive":
				levelDefensiveBonus++;
				break;
		}
		
		// Example: 50 points with levelPointMultiplier at 3 adds 150 to the score.
		levelTotalScore += points * levelPointMultiplier;
	}


	/// <summary>
	/// Counts items as they are spawned, stripping names the same way as addPoints so the loaded
	/// and killed tables share keys. Coin, Offensive and Defensive are accepted but not counted,
	/// and any other type is ignored.
	/// </summary>
	public static void loadLevelItem(string type, string itemName) {
		switch(type) {

			case "Enemy":
				levelTotalEnemiesLoaded++;
				if (!enemiesLoaded.ContainsKey(itemName.Replace("(Clone)", ""))) {
					enemiesLoaded.Add(itemName.Replace("(Clone)", ""), 1);
				}else{
					enemiesLoaded[itemName.Replace("(Clone)", "")] = (int)enemiesLoaded[itemName.Replace("(Clone)", "")] + 1;
				}
				break;

			case "Obstacle":
				levelTotalObstaclesLoaded++;
				if (!obstaclesLoaded.ContainsKey(itemName.Replace("(Clone)", ""))) {
					obstaclesLoaded.Add(itemName.Replace("(Clone)", ""), 1);
				}else{
					obstaclesLoaded[itemName.Replace("(Clone)", "")] = (int)obstaclesLoaded[itemName.Replace("(Clone)", "")] + 1;
				}
				break;
			case "Pickup":
				if (!pickupsLoaded.ContainsKey(itemName.Replace("(Clone)", ""))) {
					pickupsLoaded.Add(itemName.Replace("(Clone)", ""), 1);
				}else{
					pickupsLoaded[itemName.Replace("(Clone)", "")] = (int)pickupsLoaded[itemName.Replace("(Clone)", "")] + 1;
				}
				break;
			case "Coin":
				
				break;
			case "Offensive":
				
				break;
			case "Defensive":
				
				break;
		}
	}


	/// <summary>
	/// Clears the per-level counters and tables; call it before each level so tallies from an
	/// earlier attempt do not carry over. Lives and shields are not reset here.
	/// </summary>
	public static void initLevel () {

		levelEnemiesKilled = 0;
		levelObstaclesKilled = 0;
		levelTotalScore = 0;
		levelPickupsCollected = 0;
		levelPickupsMissed = 0;
		levelEnemiesMissed = 0;
		levelObstaclesMissed = 0;
		levelLivesLost = 0;
		levelShieldsLost = 0;
		levelShotsFired = 0;
		levelShieldPress = 0;
		levelHits = 0;
		levelCoinsCollected = 0;
		levelPointMultiplier = 1;
		levelDefensiveBonus = 0;
		levelOffensiveBonus = 0;
		levelPlayerDamage = 0;

		// New tables are made rather than cleared, so any reference still held to an old table
		// keeps its old counts.
		enemiesLoaded = new Hashtable();
		enemiesKilled = new Hashtable();
		obstaclesLoaded = new Hashtable();
		obstaclesKilled = new Hashtable();
		pickupsLoaded = new Hashtable();
		pickupsPickedup = new Hashtable();
		obstaclesDeathMethods = new Hashtable();
		enemiesDeathMethods = new Hashtable();

		// With these keys seeded, a lookup gives 0 instead of null when no kill used that method.
		obstaclesDeathMethods.Add("PlayerBullet",0);
		obstaclesDeathMethods.Add("Shield",0);
		enemiesDeathMethods.Add("PlayerBullet",0);
		enemiesDeathMethods.Add("Shield",0);

		levelTotalEnemiesLoaded = 0;
		levelTotalObstaclesLoaded = 0;
		
	}

			
	/// <summary>
	/// Starts achievement tracking, initialising the tracker before authenticating the user. It
	/// then writes a default for each saved key that is absent, so values already saved survive
	/// repeated calls. Each of ten levels gets a top score of 0 and a difficulty of 1.
	/// </summary>
	public static void initGame() {
		achievements = new AchievementTracker();
		achievements.init();
		achievements.authenticateUser();
		if (!PlayerPrefs.HasKey("IntroVideo")) {
			PlayerPrefs.SetInt("IntroVideo", 0);
		}

		if (!PlayerPrefs.HasKey("skinSolBot")) {
			PlayerPrefs.SetInt("skinSolBot", 1);
		}

		if (!PlayerPrefs.HasKey("CurrentSkin")) {
			PlayerPrefs.SetInt("CurrentSkin", 1);
		}

		if (!PlayerPrefs.HasKey("TotalSkins")) {
			PlayerPrefs.SetInt("TotalSkins", 0);
		}

		if (!PlayerPrefs.HasKey("LevelProgress")) {
			PlayerPrefs.SetInt("LevelProgress", 1);
		}

		if (!PlayerPrefs.HasKey("AnimationProgress")) {
			PlayerPrefs.SetInt("AnimationProgress", 0);
		}

		if (!PlayerPrefs.HasKey("TotalCoins")) {
			PlayerPrefs.SetInt("TotalCoins", 0);
		}

		if (!PlayerPrefs.HasKey("TotalPoints")) {
			PlayerPrefs.SetInt("TotalPoints", 0);
		}

		if (!PlayerPrefs.HasKey("Level1TopScore")) {
			PlayerPrefs.SetInt("Level1TopScore", 0);
		}

		if (!PlayerPrefs.HasKey("Level2TopScore")) {
			PlayerPrefs.SetInt("Level2TopScore", 0);
		}

		if (!PlayerPrefs.HasKey("Level3TopScore")) {
			PlayerPrefs.SetInt("Level3TopScore", 0);
		}

		if (!PlayerPrefs.HasKey("Level4TopScore")) {
			PlayerPrefs.SetInt("Level4TopScore", 0);
		}

		if (!PlayerPrefs.HasKey("Level5TopScore")) {
			PlayerPrefs.SetInt("Level5TopScore", 0);
		}

		if (!PlayerPrefs.HasKey("Level6TopScore")) {
			PlayerPrefs.SetInt("Level6TopScore", 0);
		}

		if (!PlayerPrefs.HasKey("Level7TopScore")) {
			PlayerPrefs.SetInt("Level7TopScore", 0);
		}

		if (!PlayerPrefs.HasKey("Level8TopScore")) {
			PlayerPrefs.SetInt("Level8TopScore", 0);
		}

		if (!PlayerPrefs.HasKey("Level9TopScore")) {
			PlayerPrefs.SetInt("Level9TopScore", 0);
		}

		if (!PlayerPrefs.HasKey("Level10TopScore")) {
			PlayerPrefs.SetInt("Level10TopScore", 0);
		}

		if (!PlayerPrefs.HasKey("Level1Difficulty")) {
			PlayerPrefs.SetInt("Level1Difficulty", 1);
		}

		if (!PlayerPrefs.HasKey("Level2Difficulty")) {
			PlayerPrefs.SetInt("Level2Difficulty", 1);
		}

		if (!PlayerPrefs.HasKey("Level3Difficulty")) {
			PlayerPrefs.SetInt("Level3Difficulty", 1);
		}

		if (!PlayerPrefs.HasKey("Level4Difficulty")) {
			PlayerPrefs.SetInt("Level4Difficulty", 1);
		}

		if (!PlayerPrefs.HasKey("Level5Difficulty")) {
			PlayerPrefs.SetInt("Level5Difficulty", 1);
		}

		if (!PlayerPrefs.HasKey("Level6Difficulty")) {
			PlayerPrefs.SetInt("Level6Difficulty", 1);
		}

		if (!PlayerPrefs.HasKey("Level7Difficulty")) {
			PlayerPrefs.SetInt("Level7Difficulty", 1);
		}

		if (!PlayerPrefs.HasKey("Level8Difficulty")) {
			PlayerPrefs.SetInt("Level8Difficulty", 1);
		}

		if (!PlayerPrefs.HasKey("Level9Difficulty")) {
			PlayerPrefs.SetInt("Level9Difficulty", 1);
		}

		if (!PlayerPrefs.HasKey("Level10Difficulty")) {
			PlayerPrefs.SetInt("Level10Difficulty", 1);
		}


		

	}

	/// <summary>
	/// DeleteAll erases every saved key. The two progress values are written back, then initGame
	/// restores the remaining defaults and restarts achievement tracking.
	/// </summary>
	public static void resetGame() {
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("LevelProgress", 1 );
		PlayerPrefs.SetInt("AnimationProgress",0);
		initGame();

	}

	/// <summary>
	/// Sets both progress values to 10, matching the ten levels that initGame keeps top score and
	/// difficulty keys for.
	/// </summary>
	public static void enableAllLevels() {
		PlayerPrefs.SetInt("LevelProgress", 10 );
		PlayerPrefs.SetInt("AnimationProgress",10);
	}



	public static void addMessage(string message) {
		messages.Add(message);
		if (messages.Count > 0) {
		}
	}



	/// <summary>
	/// Below 3 lives this adds one life. At 3 or more it instead awards 100 points times the
	/// multiplier, through a type that matches no counter in addPoints.
	/// </summary>
	public static void addLife() {
		if (playerlives < 3) {
			playerlives ++;
		}else{
			addPoints(100,"extra","","");
		}
	}

	/// <summary>
	/// Same rule as addLife, applied to shields.
	/// </summary>
	public static void addShield() {
		if (shieldlives < 3) {
			shieldlives ++;
		}else{
			addPoints(100,"extra","","");
		}
	}

	public static bool playerAlive() {
		return playerlives > 0;
	}

}
