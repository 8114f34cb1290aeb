/*
 * Uses the same mouse-ray click test as the other menu buttons; a hit stores the skin field under
 * the "CurrentSkin" player preference and reloads LevelSelect.
 */
using UnityEngine;

public class SkinStoreButton : MonoBehaviour
{
	public int skin;

	// Use this for initialization
	void Start ()
	{
	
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
                        setSkin(skin);
					}
				}
			}
		}
	}

    /// <summary>
    /// The default of 1 applies only when no argument is passed; the click path always passes the
    /// skin field.
    /// </summary>
    public void setSkin(int s = 1) {
        PlayerPrefs.SetInt("CurrentSkin", s);
        Application.LoadLevel("LevelSelect");
    }
}
