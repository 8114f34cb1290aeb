using UnityEngine;

public class LegionaireShot : PlayerRocket 
{
	
	// Use this for initialization
	public override void Start () 
	{
		base.Start();
		speed=75;
		
		Instantiate(Resources.Load("Prefabs/Player/LegionaireShotEffect",typeof(GameObject)));
	}
	
	// Update is called once per frame
	public override void Update () 
	{
		base.Update();
	}
}
