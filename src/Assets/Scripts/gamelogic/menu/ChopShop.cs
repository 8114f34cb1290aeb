/*
 * Drives the skin shop. The player browses a fixed list of skin prefab names with next and
 * previous, and each step calls loadSkin to swap the shown skin, move description texts, refresh
 * price and title and set the equip controls. Ownership lives in PlayerPrefs: a key named after a
 * skin marks it bought, CurrentSkin holds the equipped skin's ID and TotalCoins holds the balance.
 * equip either equips an owned skin or buys it through purchase, then updates the balance and the
 * count of skins bought. Start also runs the same fighter spawner as the about screen.
 */
using System;
using UnityEngine;

public class ChopShop : MonoBehaviour {
	GameObject currentSkin;
	GameObject previousSkin;
	
	/// <summary>
	/// Prefab names under Prefabs/ChopShop in browsing order; skinLoc indexes into the list and
	/// wraps at both ends.
	/// </summary>
	string[] skins;
	int skinLoc;

	void Start () {
		Instantiate(Resources.Load("Menu/MenuOpen", typeof(GameObject)),new Vector3(0,0,-9.5f),Quaternion.identity);	
		skinLoc = 0;
		skins = new string[] { "SolBotChop", "BroBotChop", "ClownBotChop", "CowboyChop", "GhostChop", "LegionChop", "MacDonaldChop", "NinjaChop", "QueuePid", "RetroChop", "SafariChop", "SantaChop", "AndroidChop", "BoxerChop", "GordonChop", "InversionChop" };
		GameObject.Find ("Balance").GetComponent<TextMesh>().text = "" + PlayerPrefs.GetInt("TotalCoins");
		loadSkin(skins[skinLoc]);
		InvokeRepeating ("spawnFighter", 5, 9f);
	}
	
	void Update () {

	}
	
	public void spawnFighter() {
		Instantiate(Resources.Load("Menu/FighterDummy", typeof(GameObject)),new Vector3(13f,UnityEngine.Random.Range(-6,6),-3f),Quaternion.identity);
		int asteroidCount = (UnityEngine.Random.Range(1,2));
		for(int i = 0; i < asteroidCount; i++) {
			Instantiate(Resources.Load("Menu/Asteroid"+UnityEngine.Random.Range(1,4), typeof(GameObject)),new Vector3(10,UnityEngine.Random.Range(-6,6),-3f),Quaternion.identity);
		}
		
		if(UnityEngine.Random.Range(1,1000)>750){
			switch(UnityEngine.Random.Range(1, 6)) {
			case 1:
				if(!GameObject.Find("Yasaki(Clone)")) Instantiate(Resources.Load("Menu/Yasaki", typeof(GameObject)),new Vector3(13f,UnityEngine.Random.Range(-6,6),-3f),Quaternion.identity);
				break;
			case 2:
				if(!GameObject.Find("RedShirtB(Clone)")) Instantiate(Resources.Load("Menu/RedShirtB", typeof(GameObject)),new Vector3(13f,UnityEngine.Random.Range(-6,6),-3f),Quaternion.identity);
				break;
			case 3:
				if(!GameObject.Find("Samson(Clone)")) Instantiate(Resources.Load("Menu/Samson", typeof(GameObject)),new Vector3(13f,UnityEngine.Random.Range(-6,6),-3f),Quaternion.identity);
				break;
			case 4:
				if(!GameObject.Find("Bottle(Clone)")) Instantiate(Resources.Load("Menu/Bottle", typeof(GameObject)),new Vector3(13f,UnityEngine.Random.Range(-6,6),-3f),Quaternion.identity);
				break;
			case 5:
				if(!GameObject.Find("RedshirtE(Clone)")) Instantiate(Resources.Load("Menu/RedshirtE", typeof(GameObject)),new Vector3(13f,UnityEngine.Random.Range(-6,6),-3f),Quaternion.identity);
				break;	
			}
		}
	}

	/// <summary>
	/// The old skin is kept so its text can be pushed back to z 15 after the new skin's text is
	/// brought to z 11.7.
	/// </summary>
	void loadSkin(string s) {
		if(currentSkin) {
			previousSkin = currentSkin;
			currentSkin.GetComponent<ChopShopItem>().moveOut();
		}
		currentSkin = (GameObject)Instantiate(Resources.Load("Prefabs/ChopShop/" + s, typeof(GameObject)));
		currentSkin.GetComponent<ChopShopItem>().moveIn();
		
		if(previousSkin) {
			GameObject.Find(previousSkin.GetComponent<ChopShopItem>().skinName + "Txt").transform.localPosition = new Vector3(GameObject.Find(previousSkin.GetComponent<ChopShopItem>().skinName + "Txt").transform.localPosition.x, GameObject.Find(previousSkin.GetComponent<ChopShopItem>().skinName + "Txt").transform.localPosition.y,15);
		}
		GameObject.Find(currentSkin.GetComponent<ChopShopItem>().skinName + "Txt").transform.localPosition = new Vector3(GameObject.Find(currentSkin.GetComponent<ChopShopItem>().skinName + "Txt").transform.localPosition.x, GameObject.Find(currentSkin.GetComponent<ChopShopItem>().skinName + "Txt").transform.localPosition.y,11.7f);
		
		GameObject.Find("Descriptions").GetComponent<Animator>().Play(0);
		// loadStats runs before the state checks so the hidden-skin branch below can overwrite its
		// title and price with ??? and Unknown.
		loadStats();
		
		if(currentSkin.GetComponent<ChopShopItem>().skinID == PlayerPrefs.GetInt("CurrentSkin")) {
			GameObject.Find("EquipBtn").renderer.enabled = false;
			GameObject.Find("Equipped").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("Equipped").GetComponent<Animator>().Play("EquippedAlert");
		} else {
			// A skin marked inactive stays anonymous and can't be equipped until a PlayerPrefs key
			// with its name exists.
			if(currentSkin.GetComponent<ChopShopItem>().inactive && !PlayerPrefs.HasKey(currentSkin.GetComponent<ChopShopItem>().skinName)) {
				GameObject.Find("Title").GetComponent<TextMesh>().text = "???";
				GameObject.Find("Coins").GetComponent<TextMesh>().text = "Unknown";
				GameObject.Find("EquipBtn").renderer.enabled = false;
				GameObject.Find("EquipBtn").collider2D.enabled = false;
				GameObject.Find("Equipped").GetComponent<MeshRenderer>().enabled = false;
			} else {
				GameObject.Find("EquipBtn").renderer.enabled = true;
				GameObject.Find("EquipBtn").collider2D.enabled = true;
				GameObject.Find("Equipped").GetComponent<MeshRenderer>().enabled = false;
			}
		}
	}
	
	public void next() {
		// Ignored while the shown skin is still animating, so swaps can't overlap; with 16 names,
		// next from index 15 wraps to 0.
		if(!currentSkin || !currentSkin.GetComponent<ChopShopItem>().moving) {
			if(skinLoc == skins.Length-1) {
				skinLoc = 0;
			} else {
				skinLoc++;	
			}
			loadSkin(skins[skinLoc]);
		}
	}
	
	public void previous() {
		if(!currentSkin || !currentSkin.GetComponent<ChopShopItem>().moving) {
			// Going back from index 0 wraps to the last name, index 15.
			if(skinLoc == 0) {
				skinLoc = skins.Length-1;
			} else {
				skinLoc--;
			}
			loadSkin(skins[skinLoc]);
		}
	}

	public void loadStats() {
		// A price of 0 reads Free! even when owned; otherwise an existing key shows Purchased! and
		// anything else shows the price.
		if(currentSkin.GetComponent<ChopShopItem>().value == 0) {
			GameObject.Find("Coins").GetComponent<TextMesh>().text = "Free!";	
		} else if(PlayerPrefs.HasKey(currentSkin.GetComponent<ChopShopItem>().skinName)){
			GameObject.Find("Coins").GetComponent<TextMesh>().text = "Purchased!";
		} else {
			GameObject.Find("Coins").GetComponent<TextMesh>().text = currentSkin.GetComponent<ChopShopItem>().value + "";
		}
		
		GameObject.Find("Title").GetComponent<TextMesh>().text = currentSkin.GetComponent<ChopShopItem>().title + "";
	}

	public void equip() {
		// Owned skins are equipped directly; a free skin without a key still goes through
		// purchase, which succeeds at cost 0 and adds to TotalSkins.
		if(PlayerPrefs.HasKey(currentSkin.GetComponent<ChopShopItem>().skinName)) {
			currentSkin.transform.FindChild("ChopSkin").GetComponent<SpriteRenderer>().color = new Color(1,1,1);
			PlayerPrefs.SetInt("CurrentSkin",currentSkin.GetComponent<ChopShopItem>().skinID);
			GameObject.Find ("Balance").GetComponent<TextMesh>().text = "" + PlayerPrefs.GetInt("TotalCoins");
			GameObject.Find("EquipBtn").renderer.enabled = false;
			GameObject.Find("Equipped").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("Equipped").GetComponent<AudioSource>().Play();
			GameObject.Find("Equipped").GetComponent<Animator>().Play("EquippedAlert");
			if(currentSkin.GetComponent<ChopShopItem>().value != 0) {
				GameObject.Find("Coins").GetComponent<TextMesh>().text = "Purchased!";
			}
		} else {
			if(purchase()) {
				currentSkin.transform.FindChild("ChopSkin").GetComponent<SpriteRenderer>().color = new Color(1,1,1);
				PlayerPrefs.SetInt("CurrentSkin",currentSkin.GetComponent<ChopShopItem>().skinID);
				GameObject.Find ("Balance").GetComponent<TextMesh>().text = "" + PlayerPrefs.GetInt("TotalCoins");
				GameObject.Find("EquipBtn").renderer.enabled = false;
				
				GameObject.Find("Equipped").GetComponent<MeshRenderer>().enabled = true;
				GameObject.Find("Equipped").GetComponent<AudioSource>().Play();
				GameObject.Find("Equipped").GetComponent<Animator>().Play("EquippedAlert");
				GameObject.Find("Coins").GetComponent<TextMesh>().text = "Purchased!";	
				
				PlayerPrefs.SetInt("TotalSkins",PlayerPrefs.GetInt("TotalSkins") + 1);
				// With 16 names the achievement fires once 14 skins have been bought this way.
				if(PlayerPrefs.GetInt("TotalSkins") >= skins.Length-2) {
					GameVars.achievements.ReportAchievement("rr.buffalobill");
				}
			} else {
				// A failed purchase puts a BigX marker in front of the skin at z -5 and changes
				// nothing saved.
				Instantiate(Resources.Load("Prefabs/ChopShop/BigX", typeof(GameObject)),new Vector3(currentSkin.transform.position.x,currentSkin.transform.position.y,-5),Quaternion.identity);
			}
		}
	}
	
	bool purchase() {
		bool success = false;
		// With 500 coins and a price of 300, 200 remain, and the skin's name key is saved with its
		// ID as the value.
		if(PlayerPrefs.GetInt("TotalCoins") >= currentSkin.GetComponent<ChopShopItem>().value) {
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins")-currentSkin.GetComponent<ChopShopItem>().value); 
			PlayerPrefs.SetInt(currentSkin.GetComponent<ChopShopItem>().skinName,currentSkin.GetComponent<ChopShopItem>().skinID);
			success = true;
		} 
		return success;
	}
}
