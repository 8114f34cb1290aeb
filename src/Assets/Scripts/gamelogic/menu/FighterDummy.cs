/*
 * Flies a menu fighter left at a random speed set for each fighter and drifts it vertically toward
 * the middle. It is destroyed once it passes x -10. Once fireProjectile is called, it keeps
 * rescheduling itself to fire lasers.
 */
using System;
using UnityEngine;

public class FighterDummy : MonoBehaviour {
	internal float trackingSpeedY = .5f;
	internal float trackingSpeedX = UnityEngine.Random.Range(2f,6f);
	internal bool isactive;

	internal bool firing;
	internal int totalProjectiles;
	internal float minInterval;
	internal float maxInterval;

	internal float intervalWaitTime;
	internal float firingInterval;
	
	
	public void Update (){
		isactive = true;
		float x = transform.position.x - (trackingSpeedX*Time.deltaTime);
		float y = transform.position.y + (trackingSpeedY*Time.deltaTime);
		transform.position = new Vector3(x,y,transform.position.z);
		if(isactive){
			if(!firing)
				firingInterval = UnityEngine.Random.Range(minInterval,maxInterval);
		}
		if(transform.position.x < -10){
			Destroy(gameObject);	
		}
	}
	
	
	public void fireProjectile() {
		firing = true;
		CancelInvoke("fireProjectile");
		totalProjectiles = totalProjectiles-1;
		Instantiate(Resources.Load("Effects/Bad Guy Laser Fire 1", typeof(GameObject)), new Vector2(transform.position.x, transform.position.y), Quaternion.identity);
		// Start sets one projectile, so the first call drops the count to 0, and every later call
		// takes the branch with a random 0.8 to 1.4 second interval.
		if(totalProjectiles > 0){
			InvokeRepeating("fireProjectile", 0.2f, 0.2f);
		} else {
			firingInterval = UnityEngine.Random.Range(minInterval,maxInterval);
			InvokeRepeating("fireProjectile", firingInterval, firingInterval);	
		}
		
		
	}
	
	public void Start(){
		totalProjectiles = 1;
		minInterval = .8f;
		maxInterval = 1.4f;
		// A fighter spawned above y 0 drifts down instead of up, so it heads toward the centre.
		if(transform.position.y > 0) {
			trackingSpeedY = trackingSpeedY * -1;	
		}
	}
}
