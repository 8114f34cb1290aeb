using UnityEngine;

public class HUDTotalPoints : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!GameVars.paused)
			GetComponent<TextMesh>().text = ""+GameVars.levelTotalScore;
	}
}
