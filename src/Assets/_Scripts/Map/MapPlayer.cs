/*
 * Places the level-map player marker and reveals path lines from two saved counters, LevelProgress
 * and AnimationProgress. When AnimationProgress exceeds LevelProgress and LevelProgress is not 10,
 * playAnimation runs an unlock sequence; otherwise the marker snaps to a level button. The
 * coroutine keeps LevelSelect.animationPlaying true on the main camera for its whole run, and
 * MenuBtn checks that flag before opening the level popup.
 */
using UnityEngine;
using System.Collections;

public class MapPlayer : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

		// The Animator stays off so the marker does not move until playAnimation starts a move
		// clip.
		transform.GetComponent<Animator>().enabled = false;

		// Example: LevelProgress 3 with AnimationProgress 3 shows L3Line. Level 1 is handled
		// further down, and 10 is excluded.
		if(PlayerPrefs.GetInt("LevelProgress") > 1 &&
		   PlayerPrefs.GetInt("AnimationProgress") == PlayerPrefs.GetInt("LevelProgress") &&
		   PlayerPrefs.GetInt("LevelProgress") != 10) {
			GameObject.Find("L" + PlayerPrefs.GetInt("LevelProgress") + "Line").renderer.enabled = true;
		}

		if(PlayerPrefs.GetInt("AnimationProgress") > PlayerPrefs.GetInt("LevelProgress") &&
		   PlayerPrefs.GetInt("LevelProgress") != 10)
			StartCoroutine(playAnimation(PlayerPrefs.GetInt("LevelProgress")));
		else {
			transform.GetComponent<Animator>().enabled = false;
			
			GameObject levelButton;

			// Below 10 the marker sits on the button after AnimationProgress, so AnimationProgress
			// 4 picks L5BTN and a fresh save, where both keys read 0, picks L1BTN. At 10 it sits
			// on L10BTN.
			if(PlayerPrefs.GetInt("LevelProgress") < 10) {
				 levelButton = GameObject.Find("L" + (PlayerPrefs.GetInt("AnimationProgress") + 1) + "BTN");
			}
			else {
				levelButton = GameObject.Find("L" + PlayerPrefs.GetInt("LevelProgress") + "BTN");
			}
			
			if(levelButton)
				transform.position = new Vector3(levelButton.transform.position.x, levelButton.transform.position.y, transform.position.z);
		}
		
		if(PlayerPrefs.GetInt("LevelProgress") == 1 &&
		   PlayerPrefs.GetInt("AnimationProgress") == PlayerPrefs.GetInt("LevelProgress")) {
			GameObject.Find("L1Line").renderer.enabled = true;		
		}
		
		// Reveals the lines for every level before LevelProgress, so LevelProgress 4 shows L1Line
		// to L3Line. This is skipped while AnimationProgress is still 0.
		if(PlayerPrefs.GetInt("AnimationProgress") != 0) {
			for(int i = 1; i < PlayerPrefs.GetInt("LevelProgress"); i++) {			
					GameObject.Find("L" + i + "Line").renderer.enabled = true;		
			}
		}		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	IEnumerator playAnimation(int levelProgress) {
		
		// Writing the value back makes the two counters equal, so the next Start takes the
		// non-animated branch and the sequence does not replay.
		PlayerPrefs.SetInt("AnimationProgress", levelProgress);
		Camera.main.GetComponent<LevelSelect>().animationPlaying = true;
		
		transform.GetComponent<Animator>().enabled = false;
		
		// The marker starts on the current level's button; after 1.5 s, three bursts appear 0.15 s
		// apart around the next level's button.
		GameObject levelButton = GameObject.Find("L" + PlayerPrefs.GetInt("LevelProgress") + "BTN");
		
		if(levelButton)
			transform.position = new Vector3(levelButton.transform.position.x, levelButton.transform.position.y, transform.position.z);
		
		yield return new WaitForSeconds(1.5f);
		
		// From here on, levelButton is the newly unlocked level's button.
		levelButton = GameObject.Find("L" + (PlayerPrefs.GetInt("LevelProgress") + 1) + "BTN");
		
		GetComponent<AudioSource>().Play();
		
		Instantiate(Resources.Load("Effects/gunPickupExplosion", typeof(GameObject)),
		            new Vector3(levelButton.transform.position.x, levelButton.transform.position.y + 0.3f, levelButton.transform.position.z - 1),
		            Quaternion.identity);
		
		yield return new WaitForSeconds(0.15f);
		
		Instantiate(Resources.Load("Effects/gunPickupExplosion", typeof(GameObject)),
		            new Vector3(levelButton.transform.position.x - 0.3f, levelButton.transform.position.y, levelButton.transform.position.z - 1),
		            Quaternion.identity);
		
		yield return new WaitForSeconds(0.15f);
		
		Instantiate(Resources.Load("Effects/gunPickupExplosion", typeof(GameObject)),
		            new Vector3(levelButton.transform.position.x + 0.3f, levelButton.transform.position.y, levelButton.transform.position.z - 1),
		            Quaternion.identity);
		
		yield return new WaitForSeconds(0.5f);
		
		// The line is revealed and animated first, and the new button becomes animated and
		// clickable one second later.
		GameObject levelLine = GameObject.Find("L" + PlayerPrefs.GetInt("LevelProgress") + "Line");
		
		levelLine.renderer.enabled = true;
		levelLine.GetComponent<Animator>().enabled = true;
		
		yield return new WaitForSeconds(1);
		
		levelButton.transform.GetComponent<Animator>().enabled = true;
		levelButton.transform.collider2D.enabled = true;
		
		// Move clips are numbered by destination level, so levelProgress 2 plays PlayerMove3.
		transform.GetComponent<Animator>().Play("PlayerMove" + (levelProgress + 1));
		transform.GetComponent<Animator>().enabled = true;
		
		yield return new WaitForSeconds (4);

		// Cleared 4 s after the move starts, which is about 7.3 s after the coroutine began.
		Camera.main.GetComponent<LevelSelect>().animationPlaying = false;
	}
}
