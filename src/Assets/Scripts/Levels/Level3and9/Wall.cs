/*
 * Flashes red when hit by a player bullet; when killed, it awards points, spawns an optional
 * level-specific death effect and one random debris prefab (Debris1 to Debris6, since the integer
 * upper bound is exclusive), then sets alive to false.
 */
using System;
using UnityEngine;

public class Wall : Obstacle {

	public string deathAnimation;
    // Use this for initialization
	internal override void Start () {
        base.Start();
	}
	
	// Update is called once per frame
	internal override void Update () {
        base.Update();
	}

    internal override void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("PlayerBullet"))
        {
            // The animation state name comes from the current level, so level 3 plays
            // "WallL3FlashRed".
            GetComponent<Animator>().Play("WallL" + GameVars.currentLevel + "FlashRed");
        }
        base.OnTriggerEnter2D(collision);
        
    }

	public override void killObstacle ()
	{
		GameVars.addPoints (pointValue, "Obstacle", name, deathMethod);

		// An empty deathEffect skips the effect; otherwise it loads from that level's folder, such
		// as "Prefabs/Level9/".
		if (deathEffect != "") {
			Instantiate (Resources.Load ("Prefabs/Level" + GameVars.currentLevel + "/" + deathEffect, typeof(GameObject)), new Vector3 (transform.position.x, transform.position.y, transform.position.z), transform.rotation);
		}
		
		// Make some debris
		Instantiate (Resources.Load ("Effects/Debris" + UnityEngine.Random.Range (1, 7), typeof(GameObject)), new Vector3 (transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
		alive = false;
	}
}
