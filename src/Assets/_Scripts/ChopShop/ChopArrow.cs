/*
 * When the mouse or touch is released, casts a 2D ray from the main camera through the cursor; if
 * the hit object's position lies inside this arrow's collider, plays its sound and steps the
 * ChopShop on the main camera forward or back.
 */
using UnityEngine;

public class ChopArrow : MonoBehaviour {
	
	public string type;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetButtonUp("Fire1"))
		{
			RaycastHit2D[] hits = new RaycastHit2D[1];
			
			Physics2D.GetRayIntersectionNonAlloc(Camera.main.ScreenPointToRay(Input.mousePosition), hits, 10);
			
			for(int i = 0; i < hits.Length; i++)
			{
				if(hits[i])
				{
					if(transform.collider2D.OverlapPoint(new Vector2(hits[i].transform.position.x, hits[i].transform.position.y)))
					{
						GetComponent<AudioSource>().Play();
						
						// Only the exact string "Next" goes forward; any other value of type, null
						// included, goes back.
						if(type == "Next")
						{
							Camera.main.GetComponent<ChopShop>().next();
						}
						else
						{
							Camera.main.GetComponent<ChopShop>().previous();
						}
					}
				}
			}
		}
	}
}
