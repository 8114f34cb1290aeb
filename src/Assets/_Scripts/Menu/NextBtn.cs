/*
 * On release, any 3D physics hit under the cursor from the main camera closes the menu: it hides
 * the GUI, plays the close effect and sound, and loads GameVars.nextLevelName 1.2 s later.
 */
using UnityEngine;
using System.Collections;

public class NextBtn : MonoBehaviour {

	private bool closing;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(!closing && Input.GetButtonUp("Fire1"))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if(Physics.Raycast(ray))
			{
				StartCoroutine(closeMenu());
			}
		}
	}
	
	IEnumerator closeMenu()
	{
		// Setting closing prevents a second click from starting another close.
		closing = true;
		GameVars.displayGUI = false;
		
		Instantiate(Resources.Load("Menu/MenuClose", typeof(GameObject)), new Vector3(0, 0, -9.5f), Quaternion.identity);
		
		GetComponent<AudioSource>().Play();
		
		yield return new WaitForSeconds(1.2f);
		
		Application.LoadLevel(GameVars.nextLevelName);
	}
}
