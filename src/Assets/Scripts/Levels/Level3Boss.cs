/*
 * Sets up the third level's boss stage: 60 seconds, no panels, no forward movement and no
 * countdown, keeping the score carried over from the previous stage. Completion leads to
 * LevelComplete, and two achievements are checked: no damage, and a skin and difficulty
 * combination.
 */
using UnityEngine;

public class Level3Boss : Level {
	
	private GameObject Player;
	
	public Level3Boss () : base() {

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
		
		// Cleared before play so the no-damage achievement covers only this stage.
		GameVars.levelPlayerDamage = 0;
		
		GameVars.currentLevel = 3;
		GameVars.currentScene = "Level3Boss";
		GameVars.playerOffset = GameVars.playerDefaultOffset;
		
		GameVars.nextLevelName = "LevelComplete";
		
		introVideo = "Level_3_BOSS_OPEN.mp4";
		exitVideo = "Level_3_BOSS_CLOSE.mp4";
		
		retainLevelScore = true;
		
		base.Start ();
		
		isBossLevel = true;
		GameVars.forwardMovement = false;
		
		// No level countdown in a boss level
		CancelInvoke("levelCountdown");
	}
	
	public override void Update () {
		base.Update();
	}
	
	/// <summary>
	/// Replaces the base achievements instead of extending them. PlayerPrefs.GetInt returns 0 when
	/// CurrentSkin was never saved, so the second check needs skin 15 explicitly chosen on
	/// difficulty 3.
	/// </summary>
	internal override void calculateLevelAchievements() {
        
        if(GameVars.levelPlayerDamage == 0) {
            GameVars.achievements.ReportAchievement ("rr.l3copkiller");
        }

        if (GameVars.difficulty == 3 && PlayerPrefs.GetInt("CurrentSkin") == 15)
        { //cordon bleu
            GameVars.achievements.ReportAchievement("rr.l3cordon");
        }
	}
}
