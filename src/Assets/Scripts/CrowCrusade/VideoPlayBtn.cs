/*
 * A level's video button that hides its "L" label and turns off its own collider while saved
 * LevelProgress is below levelNumber. Clicking it records videoName in GameVars, plays the button
 * sound and runs a menu-close effect, then a slower persistent fade, and finally loads the Video
 * scene.
 */
using System.Collections;
using UnityEngine;

public class VideoPlayBtn : MonoBehaviour
{
	public string videoName;
	public int levelNumber;

	// Use this for initialization
	void Start ()
	{
		// A levelNumber of 0 skips the lock check, so that button is always available.
		if (levelNumber != 0) {
			// For example, with levelNumber 3 and LevelProgress 2, the label mesh is hidden and
			// the collider is disabled.
			if (PlayerPrefs.GetInt ("LevelProgress") < levelNumber) {
				GameObject.Find ("L" + levelNumber + "").GetComponent<MeshRenderer> ().enabled = false;
				GetComponent<Collider2D> ().enabled = false;
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetButtonUp ("Fire1")) {
			RaycastHit2D[] hits = new RaycastHit2D[1];
			Physics2D.GetRayIntersectionNonAlloc (Camera.main.ScreenPointToRay (Input.mousePosition), hits, 10f);
			
			for (var i = 0; i < hits.Length; i++) {
				if (hits [i]) {
					if (transform.GetComponent<Collider2D> ().OverlapPoint (new Vector2 (hits [i].transform.position.x, hits [i].transform.position.y))) {
						StartCoroutine (buttonPress ());
					}
				}
			}
		}
	}
	
	internal IEnumerator buttonPress ()
	{
		// The name is stored on the static GameVars so it remains readable after the scene load.
		GameVars.videoToLoad = videoName;
		GetComponent<AudioSource> ().Play ();
		// Go to main menu
		Instantiate (Resources.Load ("Menu/MenuClose", typeof(GameObject)), new Vector3 (0, 0, -9), Quaternion.identity);
		yield return new WaitForSeconds (1.2f);
		GameObject fadeObject = Instantiate (Resources.Load ("Fade")) as GameObject;
		fadeObject.transform.position = new Vector3 (fadeObject.transform.position.x, fadeObject.transform.position.y, -9.6f);
		fadeObject.GetComponent<fade> ().destroyObject = false;
		// The fade adds fadeTime alpha per second, so tripling the default 0.3 gives 0.9 per
		// second, about 1.1 seconds to full, which fits inside the following 1.2 second wait.
		fadeObject.GetComponent<fade> ().fadeTime *= 3f;
		yield return new WaitForSeconds (1.2f);
		
		Application.LoadLevel ("Video");
	}
}
