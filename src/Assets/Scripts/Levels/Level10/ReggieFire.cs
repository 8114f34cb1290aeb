using UnityEngine;

public class ReggieFire : MonoBehaviour
{

	float speed = 28f;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (GameVars.paused == false) {
			transform.Translate (new Vector3 (speed * Time.deltaTime, 0, 0));
			if (transform.position.x > (GameVars.Player.transform.position.x + 15)) {
				Destroy (gameObject);
			}
		}
	}
}
