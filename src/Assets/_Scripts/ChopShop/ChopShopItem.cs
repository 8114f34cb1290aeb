/*
 * A shop entry that slides in from past the left screen edge and stops at x = -4; after moveOut
 * raises the target to 2, it slides right and destroys itself once past that point. A skin with no
 * PlayerPrefs key under skinName is shown blacked out.
 */
using UnityEngine;

public class ChopShopItem : MonoBehaviour {
	
	private Vector3 screenRef, windowRef;
	private float speed, target;
	
	public bool moving;
	public bool inactive;
	
	public string title, skinName;
	public int value, skinID;
	public string description;
	
	// Use this for initialization
	void Start () {
		
		speed = 10;
		
		target = -4;
	
		screenRef = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0));
		
		windowRef = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));
		
		// Starts one scale-width left of the screen's left edge, at height 1.5.
		transform.position = new Vector3(screenRef.x - transform.localScale.x, 1.5f, transform.position.z);
		
		if(!PlayerPrefs.HasKey(skinName) || (inactive && !PlayerPrefs.HasKey(skinName)))
		{
			transform.FindChild("ChopSkin").GetComponent<SpriteRenderer>().color = new Color(0,0,0);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		if(transform.position.x < target)
		{
			transform.position = new Vector3(transform.position.x + (speed * Time.deltaTime), transform.position.y, transform.position.z);
		}
		else
		{
			moving = false;
		}
		
		// The target only rises above -4 after moveOut, so this check arms the self-destruct.
		if(target > -4)
		{
			if(transform.position.x > target)
				Destroy(gameObject);
		}
	}
	
	public void moveOut()
	{
		
		target = 2;
	}
	
	public void moveIn()
	{
		moving = true;
	}
}
