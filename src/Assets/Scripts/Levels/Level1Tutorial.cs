/*
 * Runs the tutorial as a timed script instead of a countdown. Start turns off the pause display,
 * the countdown, and the shield, thruster and weapon, and loads the skip button textures. The
 * playScript coroutine then switches each system back on in turn. Each step shows a message, halts
 * forward movement behind the TutorialFade overlay, waits, hides the overlay and that step's
 * marker, and resumes movement. The script ends the level itself after 32 seconds of waits.
 */
using UnityEngine;
using System.Collections;

public class Level1Tutorial : Level {

	GUIStyle skipBtnStyle;
	Texture2D skipBtn;
	Texture2D skipBtnRoll;

	public Level1Tutorial () : base() {

	}

	public override void Start () {
		
		// Level settings
		levelTime = GameVars.minLevelTime * 2;		
		
		maxPanels = 7;
		maxForeground = 5;
		
		GameVars.currentLevel = 1;
		GameVars.currentScene = "Level1Tutorial";
		GameVars.playerOffset = GameVars.playerDefaultOffset;
		
		GameVars.forwardMovement = true;
		
		base.Start ();
		
		GameVars.displayPause = false;
		// Keeps the player above -0.3 until the thruster step restores defaultMinY.
		GameVars.Player.GetComponent<PlayerController>().setMinY(-0.3f);

		// No level countdown in the tutorial
		CancelInvoke("levelCountdown");
		
		// The systems start disabled here and are switched on one by one by playScript.
		skipTransition = true;

		enableShield = false;
		enableThruster = false;
		enableWeapon = false;


		//Skip 
		skipBtn = Instantiate(Resources.Load ("Prefabs/HUD/skipBtn", typeof(Texture2D))) as Texture2D;
		skipBtnRoll = Instantiate(Resources.Load ("Prefabs/HUD/skipBtnRoll", typeof(Texture2D))) as Texture2D;
		skipBtnStyle = new GUIStyle();
		skipBtnStyle.normal.background = skipBtn;
		// The pressed (active) state swaps in the roll-over texture.
		skipBtnStyle.active.background = skipBtnRoll;

		GameVars.nextLevelName = "Level1";
		nextLevelName = "Level1";

		spawnPanels();

		StartCoroutine(playScript());
	}

	IEnumerator playScript() {
		
		GameVars.addMessage("Systems Check");
		yield return new WaitForSeconds(3.0f);
		enableThruster = true;
		GameVars.addMessage("Thrusters Online!");
			
		GameVars.forwardMovement = false;
		
		// Hiding is done through renderer.enabled, which leaves the objects active, so
		// GameObject.Find can still locate TutorialFade in later steps.
		GameObject.Find ("TutorialFade").renderer.enabled = true;
		yield return new WaitForSeconds(2.5f);
		GameVars.Player.GetComponent<PlayerController>().setMinY(GameVars.Player.GetComponent<PlayerController>().defaultMinY);
		
		GameObject.Find ("TutorialFade").renderer.enabled = false;
		GameObject.Find ("Step1").renderer.enabled = false;
		GameVars.forwardMovement = true;

				
		yield return new WaitForSeconds(2.0f);

		enableWeapon = true;
		GameVars.addMessage("Weapons Online!");
		//Pause
		
		GameVars.forwardMovement = false;
		
		GameObject.Find ("TutorialFade").renderer.enabled = true;
		// The overlay stays on after this wait while Step2 is replaced by Step2.1, and movement is
		// halted again for a second 2.5 second pause before the overlay is hidden.
		yield return new WaitForSeconds(2.5f);
		
		GameObject.Find ("Step2").renderer.enabled = false;
		Instantiate(Resources.Load ("Prefabs/Level1/Tutorial/Step2.1", typeof(GameObject)), new Vector3(GameVars.Player.transform.position.x + 12, 0, -1), Quaternion.identity);
		GameVars.addMessage("Shoot Bad Guys!");
		
		GameVars.forwardMovement = false;
		
		GameObject.Find ("TutorialFade").renderer.enabled = true;
		yield return new WaitForSeconds(2.5f);
		
		
		GameObject.Find ("TutorialFade").renderer.enabled = false;
		GameObject.Find ("Step4.1").renderer.enabled = false;
		GameVars.forwardMovement = true;
		
		
		yield return new WaitForSeconds(3.0f);

		enableShield = true;
		GameVars.addMessage("Shields Online!");
		
		GameVars.forwardMovement = false;
		
		GameObject.Find ("TutorialFade").renderer.enabled = true;
		yield return new WaitForSeconds(2.5f);
		
		
		GameObject.Find ("TutorialFade").renderer.enabled = false;
		GameObject.Find ("Step3").renderer.enabled = false;
		GameVars.forwardMovement = true;
		
		// Each marker prefab is placed 12 units ahead of the player's current x, at height 0 and z
		// -1.
		Instantiate(Resources.Load ("Prefabs/Level1/Tutorial/Step5", typeof(GameObject)), new Vector3(GameVars.Player.transform.position.x + 12, 0, -1), Quaternion.identity);
		GameVars.addMessage ("Use your shield\n or guns on obstacles");
		
		GameVars.forwardMovement = false;
		
		GameObject.Find ("TutorialFade").renderer.enabled = true;
		yield return new WaitForSeconds(3.0f);
		
		
		GameObject.Find ("TutorialFade").renderer.enabled = false;
		GameObject.Find ("Step5.1").renderer.enabled = false;
		GameVars.forwardMovement = true;
		
		
		yield return new WaitForSeconds(3.0f);
		
		Instantiate(Resources.Load ("Prefabs/Level1/Tutorial/Step6", typeof(GameObject)), new Vector3(GameVars.Player.transform.position.x + 12, 0, -1), Quaternion.identity);
		GameVars.addMessage("Collect items\nalong the way");
		GameVars.forwardMovement = false;
		
		GameObject.Find ("TutorialFade").renderer.enabled = true;
		yield return new WaitForSeconds(2.5f);
		
		
		GameObject.Find ("TutorialFade").renderer.enabled = false;
		GameObject.Find ("Step6.1").renderer.enabled = false;
		GameVars.forwardMovement = true;
		
		yield return new WaitForSeconds(3.0f);
		GameVars.addMessage ("Go kick some ass!");
		
		yield return new WaitForSeconds(2.5f);
		// Reached 32 seconds after the script starts (3 + 2.5 + 2 + 2.5 + 2.5 + 3 + 2.5 + 3 + 3 +
		// 2.5 + 3 + 2.5).
		endLevel ();
	}
	
	public override void Update () {
		base.Update();
	}
	
	internal override void OnGUI() {
		base.OnGUI ();

	}

}
