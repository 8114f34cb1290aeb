/*
 * On spawn, drops a bullet casing at the shot's position with z fixed at -11.
 */
using UnityEngine;

public class CowboyShot : MonoBehaviour {


	void Start () 
	{
		Instantiate(Resources.Load("Prefabs/Player/BulletCasing",typeof(GameObject)),
						new Vector3(transform.position.x,transform.position.y,-11),
						Quaternion.identity);
	}

	void Update () 
	{

	}
}
