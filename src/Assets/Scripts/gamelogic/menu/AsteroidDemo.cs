/*
 * Spins a menu asteroid and drifts it left at a random speed between 0.01 and 0.4 units per
 * second.
 */
using System;
using UnityEngine;

public class AsteroidDemo : MonoBehaviour {
	private float rotateSpeed;
	
	public void Start() {
		rotateSpeed = UnityEngine.Random.Range(0.01f, .4f);
	}
	
	public void LateUpdate () {
		transform.Rotate(Vector3.back * (Time.deltaTime + rotateSpeed));
		transform.position = new Vector3(transform.position.x + Time.deltaTime * rotateSpeed * -1f, transform.position.y, transform.position.z);
	}
}
