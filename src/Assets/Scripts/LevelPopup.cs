/*
 * Drives the level popup on the level-select map. showPopup plays sounds, resets the ten level
 * labels and slides the panel in or out, then after one second toggles the panel's buttons. The
 * difficulty buttons unlock from the per-level Difficulty pref that LevelComplete raises, and
 * GameVars.popupEnabled mirrors whether the popup is shown.
 */
using UnityEngine;
using System.Collections;

public class LevelPopup : MonoBehaviour {
	public int levelToLoad;
	public AudioClip morseCode;
	// Use this for initialization
	void Start ()
	{
		GameVars.popupEnabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Plays the source's own clip at once. When showing, it also plays the morse clip at volume
	/// 2.5 after 1.2 seconds.
	/// </summary>
	IEnumerator playSound(bool show)
	{
		GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1.2f);
		if(show)
		{
			GetComponent<AudioSource>().PlayOneShot(morseCode, 2.5f);
		}
	}
	
	public void showPopup(bool show)
	{
		StartCoroutine(playSound(show));
		GameVars.popupEnabled = show;

		
		// Stops every label's Animator and snaps each label to the same y, so afterwards only the
		// chosen label animates.
		for(int i = 1; i < 11; i ++)
		{
			GameObject.Find("Level"+i+"Txt").GetComponent<Animator>().enabled = false;
			
			GameObject.Find("Level"+levelToLoad+"Txt").GetComponent<Animator>().Play("L"+levelToLoad+"TextStationary");
			
			GameObject.Find("Level"+i+"Txt").transform.position = new Vector3(GameObject.Find("Level"+i+"Txt").transform.position.x, -0.5254405f, GameObject.Find("Level"+i+"Txt").transform.position.z);
		}
		GameObject.Find("Level"+levelToLoad+"Txt").GetComponent<Animator>().enabled = true;
		GameObject.Find("Level"+levelToLoad+"Txt").GetComponent<Animator>().Play("L"+levelToLoad+"Text");
		
		// The button colliders change only after enableButtons waits one second, while the slide
		// animation below starts at once.
		StartCoroutine(enableButtons(show));
		if(show)
		{
		GetComponent<Animator>().enabled = true;
		GetComponent<Animator>().Play("popupLeft");
		}
		else{
		GetComponent<Animator>().enabled = true;
		GetComponent<Animator>().Play("popupRight");
		}
		GameObject.Find("LevelTxt").GetComponent<TextMesh>().text = "Level "+levelToLoad;
	}
	IEnumerator enableButtons(bool e)
	{
		yield return new WaitForSeconds(1.0f);
		Collider2D[] colliders = GetComponentsInChildren<Collider2D>();
		for(int i = 0; i < colliders.Length; i++)
		{
			colliders[i].enabled = e;
		}
		// A stored 2 enables medium only, and 3 enables medium and hard. A 0 or 1 dims both
		// buttons to 0.4 alpha and turns their colliders off, overriding the loop above.
		if(PlayerPrefs.GetInt("Level"+levelToLoad+"Difficulty") > 1)
		{
			GameObject.Find("yellowBtn").GetComponent<BoxCollider2D>().enabled = true;
			GameObject.Find("yellowBtn").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
			GameObject.Find("Medium").GetComponent<TextMesh>().color = new Color(0.19f, 0.19f, 0.19f,1);
		}
		else
		{
			GameObject.Find("yellowBtn").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find("yellowBtn").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.4f);
			GameObject.Find("Medium").GetComponent<TextMesh>().color = new Color(0.19f, 0.19f, 0.19f,0.4f);
		}
		if(PlayerPrefs.GetInt("Level"+levelToLoad+"Difficulty") > 2)
		{
			GameObject.Find("redBtn").GetComponent<BoxCollider2D>().enabled = true;
			GameObject.Find("redBtn").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
			GameObject.Find("Hard").GetComponent<TextMesh>().color = new Color(0.19f, 0.19f, 0.19f,1);
		}
		else
		{
			GameObject.Find("redBtn").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find("redBtn").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.4f);
			GameObject.Find("Hard").GetComponent<TextMesh>().color = new Color(0.19f, 0.19f, 0.19f,0.4f);
		}
	}
}
