/*
 * Draws the game-over screen with immediate-mode GUI. Both buttons restore three player and three
 * shield lives; one loads the main menu and the other reloads the current level.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {
	GUIStyle menuStyle = new GUIStyle();

	// Use this for initialization
	void Start () {
		menuStyle = new GUIStyle();
	}

	void OnGUI()
	{
		GUI.skin.button.fontSize = 20;
		GUI.skin.button.normal.textColor = new Color(1.0f, 1.0f, 1.0f);
		menuStyle.fontSize = 20;
		menuStyle.alignment = TextAnchor.MiddleCenter;
		menuStyle.normal.textColor = new Color(1.0f, 1.0f, 1.0f);

		// Button rects scale with the screen. At 1000x800 this one sits at (300, 317.2) and is
		// 139.5 by 198.7.
		if(GUI.Button(new Rect(Screen.width*0.3f, Screen.height*0.3965f, Screen.width*0.1395f, Screen.height*0.2484f), "Menu"))
		{
			GameVars.playerlives = 3;
			GameVars.shieldlives = 3;
			Application.LoadLevel("MainMenu");
		}
		if(GUI.Button(new Rect(Screen.width*0.6f, Screen.height*0.3965f, Screen.width*0.1395f, Screen.height*0.2484f), "Retry\n(Continue)"))
		{
			GameVars.playerlives = 3;
			GameVars.shieldlives = 3;
			Application.LoadLevel("Level"+GameVars.currentLevel);
		}
		
		GUI.Label(new Rect(Screen.width*0.41f, Screen.height*0.32f, 200, 35), "Game Over", menuStyle);
	}
}
