/*
 * Sets up the tenth level's boss stage: 60 seconds, no panels, no forward movement and no
 * countdown. The stage keeps the score carried over from the previous stage and rewards finishing
 * it without taking damage.
 */
using UnityEngine;

public class Level10Boss : Level {

	private GameObject Player;
	private int totalRockets = 3;

	public Level10Boss () : base() {

	}

	public override void Start () {
		// Level settings
		//can handle a bit longer for boss levels
		levelTime = 60;		
		
		maxPanels = 0;
		maxForeground = 0;
		
		maxPanelWidth = 0; 
		maxForegroundWidth = 30;
		
		maxTopBottom = 0;
		
		GameVars.currentLevel = 10;
		GameVars.currentScene = "Level10Boss";
		GameVars.playerOffset = GameVars.playerDefaultOffset;
		
		// Reset before play so the achievement check measures only the damage taken in this stage.
		GameVars.levelPlayerDamage = 0;
		
		GameVars.nextLevelName = "MainMenu";
		
		retainLevelScore = true;
		
		introVideo = "Level_10_BOSS_OPEN.mp4";
		exitVideo = "Level_10_BOSS_CLOSE.mp4";
		
		base.Start ();
		
		isBossLevel = true;
		GameVars.forwardMovement = false;

		// No level countdown in a boss level
		CancelInvoke("levelCountdown");

	}

	public override void Update () {
		base.Update();
	}
	
	//Override level methods specific to boss levels
    public void spawnBossRocket () {
		// Spawns totalRockets (3) rockets at world x 11 to 13, not relative to the camera, and y
		// -3 to 2.
		if (GameVars.paused == false) {
			for(int i = 0; i < totalRockets; i++) {
				Instantiate(Resources.Load("Prefabs/Level10/Rocket2", typeof(GameObject)), new Vector3(10 + Random.Range(1,4), Random.Range(-3, 3), 0), Quaternion.identity);
			}
		}
    }
	
	/// <summary>
	/// Does not call the base version, so this damage check is the only achievement here.
	/// </summary>
	internal override void calculateLevelAchievements() {
		
		if(GameVars.levelPlayerDamage == 0) {
			GameVars.achievements.ReportAchievement ("rr.l10t2");
		}
	}
}
