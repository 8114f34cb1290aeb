/*
 * While the game is unpaused, the sprite's alpha rises from 0 (direction 1) or falls from 1
 * (direction -1) at fadeTime units per second. With destroyObject set, the object is removed once
 * the fade finishes.
 */
using UnityEngine;

public class fade : MonoBehaviour
{
	SpriteRenderer SR;
	Color color;
	float startVal;
	//1 is fade in -1 is fade out
	public int direction = 1;
	public bool destroyObject = false;
	public float fadeTime = 0.3f;

	// Use this for initialization
	void Start ()
	{
		SR = GetComponent<SpriteRenderer> ();
		color = SR.color;
		if (direction == 1) {
			startVal = 0;
		} else {
			startVal = 1;
		}
		// The RGB channels are forced to white, so any tint on the sprite is discarded.
		SR.color = new Color (1f, 1f, 1f, startVal);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (GameVars.paused == false) {
			if ((direction == -1 && SR.color.a > 0f) || (direction == 1 && SR.color.a < 1f)) {
				// With fadeTime 0.3, a full fade takes about 3.3 seconds. Alpha can overshoot
				// slightly, and only values below zero are clamped below.
				color = new Color (1f, 1f, 1f, SR.color.a + direction * Time.deltaTime * fadeTime);
				SR.color = color;
			}
			if (SR.color.a < 0f) {
				SR.color = new Color (1f, 1f, 1f, 0f);
			}
			if (destroyObject) {
				if ((direction == -1 && SR.color.a <= 0f) || (direction == 1 && SR.color.a >= 1f)) {
					Destroy (gameObject);
				}
			}
		}
	}
}
