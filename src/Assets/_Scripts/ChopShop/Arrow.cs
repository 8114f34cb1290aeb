/*
 * Bobs the object up and down: each frame it moves vertically at a fixed speed, starting downward,
 * and reverses after travelling 0.3 units, so at speed 1 each leg lasts about 0.3 seconds.
 */
using UnityEngine;

public class Arrow : MonoBehaviour {
	
	private float maxMovement = 0.3f;
	private float currentMovement;
	private float speed = 1;
	private int direction = -1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		float amount = speed * Time.deltaTime * direction;
		
		transform.position = new Vector3(transform.position.x, transform.position.y + amount, transform.position.z);
		
		currentMovement += Mathf.Abs(amount);
		
		if(currentMovement >= maxMovement)
		{
			direction *= -1;
			currentMovement = 0;
		}
	}
}
