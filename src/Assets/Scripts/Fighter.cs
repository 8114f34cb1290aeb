using UnityEngine; using System.Collections;

/*
 * Slow tracking, deadly
 */
public class Fighter : Ship {
	// Use this for initialization
	public override void Start() {
		totalProjectiles 		= 1;
		trackingSpeedX			= Random.Range(0.0f, 2.5f);
		trackingSpeedY			= Random.Range(0.5f, 2.5f);
		minInterval				= 0.8f;
		maxInterval				= 1.4f;
		base.Start();
	}
	
	// Update is called once per frame
	public override void Update() {
		base.Update();
	}
}
