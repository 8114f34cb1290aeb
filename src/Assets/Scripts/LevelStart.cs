/*
 * Shows the upcoming level's number and name on the intro card, taken from GameVars.nextLevelName.
 */
using UnityEngine;

public class LevelStart : MonoBehaviour {
	private GameObject levelTxtObj;
	private GameObject levelNameObj;
	private string levelName;
	private int levelNumber;
	// Use this for initialization
	void Start () {
		levelTxtObj = GameObject.Find("LevelNumber");
		levelNameObj = GameObject.Find("LevelName");
		// Only "Level1" to "Level10" match. Any other name leaves levelNumber at 0 and levelName
		// null, so the card reads "Level 0".
		switch(GameVars.nextLevelName)
		{
			// Every case sets the same name string, so only the number differs between levels.
			case "Level1":
				levelName = "My Level Name";
				levelNumber = 1;
			break;
			case "Level2":
				levelName = "My Level Name";
				levelNumber = 2;
			break;
			case "Level3":
				levelName = "My Level Name";
				levelNumber = 3;
			break;
			case "Level4":
				levelName = "My Level Name";
				levelNumber = 4;
			break;
			case "Level5":
				levelName = "My Level Name";
				levelNumber = 5;
			break;
			case "Level6":
				levelName = "My Level Name";
				levelNumber = 6;
			break;
			case "Level7":
				levelName = "My Level Name";
				levelNumber = 7;
			break;
			case "Level8":
				levelName = "My Level Name";
				levelNumber = 8;
			break;
			case "Level9":
				levelName = "My Level Name";
				levelNumber = 9;
			break;
			case "Level10":
				levelName = "My Level Name";
				levelNumber = 10;
			break;
			
		}
		levelTxtObj.GetComponent<TextMesh>().text = "Level "+levelNumber;
		levelNameObj.GetComponent<TextMesh>().text = levelName;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
