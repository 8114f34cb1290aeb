/*
 * Starts at the player's x with y = 0, moves right at 28 units per second, and is destroyed once
 * more than 25 units ahead of the player. For its first 0.35 seconds it lowers Time.timeScale
 * toward 0.25, then raises it back to 1. On contact it destroys obstacles, asteroids and
 * projectiles and counts cactus enemies toward an achievement.
 */
using UnityEngine;
using System.Collections;

public class blueShiftOmicron : MonoBehaviour {
	
	bool slowDown;
	float speed=28f;
	float increment=6f;
	private int totalCacti;

	// Use this for initialization
	void Start () {
		transform.position = new Vector3(GameVars.Player.transform.position.x, 0, GameVars.Player.transform.position.z);
		StartCoroutine(slowDownEffect());
	}
	
	// Update is called once per frame
	void Update () {
		if(!GameVars.paused){
			transform.Translate( new Vector3(speed* Time.deltaTime,0,0) );
			if(transform.position.x > GameVars.Player.transform.position.x + 25f){
				Destroy(this.gameObject);
			}
		}
		if(slowDown){
			// Time.deltaTime is scaled, so each step shrinks as timeScale drops. At timeScale 1
			// and a 0.02 second frame the step is 0.12. The guard keeps timeScale above 0.25.
			if(Time.timeScale - increment*Time.deltaTime > .25f){
				Time.timeScale-=increment*Time.deltaTime;
			}
		}
		if(!slowDown){
			// The timeScale change runs even while paused; once a step would reach 1, the scale
			// snaps to exactly 1.
			if(Time.timeScale + increment*Time.deltaTime < 1f){
				Time.timeScale+=increment*Time.deltaTime;
			} else {
				Time.timeScale = 1f;
			}
		}
	}

	IEnumerator slowDownEffect(){
		slowDown=true;
		// WaitForSeconds counts scaled time, so while the game is slowed these 0.35 seconds last
		// longer in real time.
		yield return new WaitForSeconds(.35f);
		slowDown=false;
	}
	void OnTriggerEnter2D(Collider2D collision)
	{
		if(collision.gameObject.CompareTag("Enemy")){
			// The count is kept per instance, so three cactus hits from this one object are
			// needed, and every hit after that reports the achievement again.
			if(collision.gameObject.name ==  "CactusMonster1"|| collision.gameObject.name == "CactusMonster2"){
				totalCacti++;
				if (totalCacti>=3) {
					GameVars.achievements.ReportAchievement("rr.l5blueagave");
				}
			}
		}
		if(collision.gameObject.CompareTag("Obstacle")){
			collision.gameObject.GetComponent<Obstacle>().killObstacle();
		}
		if(collision.gameObject.CompareTag("Mine")){
		}
		if(collision.gameObject.CompareTag("Asteroid")){
			collision.gameObject.GetComponent<Obstacle>().killObstacle();
		}
		if(collision.gameObject.CompareTag("Boss")){
		}
		
		if(collision.gameObject.CompareTag("Projectile")){
			Instantiate(Resources.Load("Effects/Sparks Overlay", typeof(GameObject)), new Vector3(transform.position.x, transform.position.y, -2), Quaternion.identity);
			// Destroys the GameObject of the projectile that was touched.
			Destroy(collision.collider2D.gameObject);
		}
		if(collision.gameObject.CompareTag("Charge")){
			Instantiate(Resources.Load("Effects/Sparks Overlay", typeof(GameObject)), new Vector3(transform.position.x, transform.position.y, -2), Quaternion.identity);
		}
	}
}
