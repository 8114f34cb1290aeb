/*
 * Each frame, releasing Fire1 casts a ray from the mouse through the main camera. If the hit
 * object's position lies inside this object's 2D collider, the button plays a menu-close effect,
 * resets game state through GameVars and loads the LevelSelect scene.
 */
using UnityEngine;
using System.Collections;

public class ResetProgressBtn : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetButtonUp ("Fire1")) {
			// The buffer holds a single hit, so only the first intersection is tested.
			RaycastHit2D[] hits = new RaycastHit2D[1];
			Physics2D.GetRayIntersectionNonAlloc (Camera.main.ScreenPointToRay (Input.mousePosition), hits, 10f);

			for (var i = 0; i < hits.Length; i++) {
				if (hits [i]) {
					if (transform.GetComponent<Collider2D> ().OverlapPoint (new Vector2 (hits [i].transform.position.x, hits [i].transform.position.y))) {
						StartCoroutine (resetProgress ());
					}
				}
			}
		}
	}

	IEnumerator resetProgress ()
	{
		// Go to main menu
		Instantiate (Resources.Load ("Menu/MenuClose", typeof(GameObject)), new Vector3 (0, 0, -9), Quaternion.identity);
		// The 1.2 second pause lets the close effect play before the reset and scene change.
		yield return new WaitForSeconds (1.2f);
		
		GameVars.resetGame ();
		Application.LoadLevel ("LevelSelect");
	}
}
