// Stands in for the Unity player's scenes and prefabs (no scene or prefab file is written): each scene of the game is
// built here from code, with only the objects, components and field values that its scripts look up, and the
// prefabs whose scripts the game relies on are registered with the engine stand-in's Resources. Every other asset
// is a blank placeholder. The list follows ../shared/SCENES.md; where a script needs more, the script wins.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Guards prefabs(), so a second register() call does not build and register every prefab
	/// again, while build is handed to the engine on every call. Program.Main calls register()
	/// before it loads the first scene.
	/// </summary>
	static bool registered;

	public static void register()
	{
		Engine.buildScene = build;
		if (!registered)
			prefabs();
		registered = true;
	}

	/// <summary>
	/// Builds a named object at (x, y, 0) and adds each listed component in order through add, so
	/// any collider among them becomes a trigger. Most of the scene and prefab builders below start
	/// here.
	/// </summary>
	static GameObject obj(string name, float x, float y, params Type[] components)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		foreach (Type t in components)
			add(go, t);
		return go;
	}

	// The colliders built here are triggers, as the scripts' OnTriggerEnter2D need; a solid one is set so by its scene.
	static Component add(GameObject go, Type component)
	{
		Component c = go.AddComponent(component);
		if (c is Collider2D)
			((Collider2D)c).isTrigger = true;
		return c;
	}

	/// <summary>
	/// Parents child under parent and returns the child, not the parent, so the call can wrap a
	/// builder such as set and the caller keeps working on the child.
	/// </summary>
	static GameObject under(GameObject parent, GameObject child)
	{
		child.transform.parent = parent.transform;
		return child;
	}

	/// <summary>
	/// Runs values on the object's T straight away and returns the object for chaining. Because the
	/// lambda runs inside the call, a loop variable it reads is taken at its value on that pass,
	/// which the loops below depend on. The object must already carry a T.
	/// </summary>
	static GameObject set<T>(GameObject go, Action<T> values) where T : Component
	{
		values(go.GetComponent<T>());
		return go;
	}

	/// <summary>
	/// Changes only z and keeps x and y. Callers use -10 for cameras, -9 for the pause screen and
	/// its buttons, -7 for the player, -2 for bosses, NPCs and Samson's shield, and 0 for prefabs.
	/// </summary>
	static GameObject tagged(GameObject go, string tag, float z)
	{
		go.tag = tag;
		go.transform.position = new Vector3(go.transform.position.x, go.transform.position.y, z);
		return go;
	}

	/// <summary>
	/// Every scene gets this object, named "Main Camera" and tagged MainCamera, which is the tag
	/// Camera.main looks up. It sits at z -10 and carries an AudioSource and the scene's own
	/// script.
	/// </summary>
	static GameObject mainCamera(Type script)
	{
		return tagged(obj("Main Camera", 0, 0, typeof(Camera), typeof(AudioSource), script), "MainCamera", -10);
	}

	// Something that scripts hit-test or that takes part in triggers.
	static GameObject solid(string name, float x, float y, params Type[] components)
	{
		GameObject go = obj(name, x, y, components);
		go.AddComponent<SpriteRenderer>();
		add(go, typeof(BoxCollider2D));
		return go;
	}

	/// <summary>
	/// A solid MenuBtn whose menuToLoad names the scene it opens.
	/// </summary>
	static GameObject btn(string name, float x, float y, string menuToLoad)
	{
		return set<MenuBtn>(solid(name, x, y, typeof(MenuBtn)), b => b.menuToLoad = menuToLoad);
	}

	/// <summary>
	/// These are the pause and game-over buttons of a level. The click command hit-tests any object
	/// with a StandardBtn through "GUI Camera", which level() creates before it builds them.
	/// </summary>
	static GameObject standardBtn(string name, float x, float y, Action<StandardBtn> values)
	{
		return tagged(set(solid(name, x, y, typeof(StandardBtn)), values), "Untagged", -9);
	}

	// ChopShop.skins, with the skin names and ids of PlayerController.setSkin; SolBot is free, Legion is the secret skin.
	static readonly string[,] skins = {
		{ "SolBotChop", "SolBot", "skinSolBot", "1" }, { "BroBotChop", "BroBot", "skinBroBot", "2" },
		{ "ClownBotChop", "ClownBot", "skinClownBot", "3" }, { "CowboyChop", "Cowboy BeBot", "skinCowboyBeBot", "4" },
		{ "GhostChop", "Ghost", "skinGhost", "10" }, { "LegionChop", "Legion", "skinLegionBot", "5" },
		{ "MacDonaldChop", "Old MacDonald", "skinOldiMacDonald", "6" }, { "NinjaChop", "Ninja", "skinNinja", "11" },
		{ "QueuePid", "QueuePid", "skinQueuePid", "7" }, { "RetroChop", "Retro", "skinRetro", "12" },
		{ "SafariChop", "SafariBot", "skinSafariBot", "8" }, { "SantaChop", "SantaBot", "skinSantaBot", "9" },
		{ "AndroidChop", "Android", "skinAndroid", "13" }, { "BoxerChop", "Boxer", "skinBoxer", "14" },
		{ "GordonChop", "Gordon", "skinGordon", "15" }, { "InversionChop", "Inversion", "skinInversion", "16" } };

	/// <summary>
	/// One video per level, in level order. The Options scene gives VideoBtn i the entry at i - 1,
	/// so VideoBtn3 gets Level_3_BOSS_OPEN.mp4, and the array must keep ten entries for the ten
	/// buttons.
	/// </summary>
	static readonly string[] videos = { "Level_1_OPEN.mp4", "Level_1_CLOSE.mp4", "Level_3_BOSS_OPEN.mp4", "Level_4_OPEN.mp4", "Level_5_CLOSE.mp4",
		"Level_6_BOSS_OPEN.mp4", "Level_7_OPEN.mp4", "Level_7_CLOSE.mp4", "Level_9_OPEN.mp4", "Level_10_OPEN.mp4" };

	/// <summary>
	/// Returns whether the name was a scene it could build. Menus and cut scenes are handled here,
	/// and any other name goes to level, which returns false for a name that is no level.
	/// </summary>
	static bool build(string scene)
	{
		switch (scene)
		{
			// These scenes need only the camera with a script of the same name, found by
			// reflection in the game's assembly; "Credits", for example, gets the Credits script.
			case "Splash": case "Credits": case "Ending": case "Video": case "Loader": case "GameOver":
				mainCamera(typeof(Level).Assembly.GetType(scene));
				return true;
			case "BossAnimation":
				mainCamera(typeof(PlayVideo));
				return true;
			case "SplashScreen":
				set<SplashScreen>(mainCamera(typeof(SplashScreen)), s => { s.nextScene = "MainMenu"; s.fadeOut = true; });
				return true;
			case "MainMenu":
				mainCamera(typeof(MainMenu));
				// The three parts of the title sit at x -2, 0 and 2, each a hidden MenuBtn that
				// opens IntroVideo.
				foreach (string name in new[] { "Insert", "Coin", "CoinImg" })
					btn(name, name == "Insert" ? -2 : name == "Coin" ? 0 : 2, 0, "IntroVideo").renderer.enabled = false;
				btn("About", 0, -3, "About").renderer.enabled = false;
				return true;
			case "IntroVideo":
				mainCamera(typeof(IntroVideo));
				obj("MenuOpen", 0, 0);
				return true;
			case "LevelSelect":
				mainCamera(typeof(LevelSelect));
				obj("MapPlayer", 0, 0, typeof(MapPlayer), typeof(Animator), typeof(AudioSource));
				// Ten map buttons stand 1.3 apart, from x -5.85 for level 1 to 5.85 for level 10.
				// Each button's line starts 0.65 to its right, halfway to the next button, with
				// its renderer off.
				for (int i = 1; i <= 10; i++)
				{
					float x = -5.85f + 1.3f * (i - 1);
					set<MenuBtn>(solid("L" + i + "BTN", x, 1, typeof(MenuBtn), typeof(Animator)), b => { b.showPopup = true; b.isPopupButton = true; b.isLevelTN = true; b.levelToLoad = i; });
					obj("L" + i + "Line", x + 0.65f, 1.5f, typeof(MapLine), typeof(SpriteRenderer), typeof(Animator), typeof(AudioSource)).renderer.enabled = false;
					obj("Level" + i + "Txt", x, 2.5f, typeof(Animator));
				}
				GameObject popup = obj("Popup", 0, -1.5f, typeof(LevelPopup), typeof(Animator), typeof(AudioSource));
				string[] colours = { "greenBtn", "yellowBtn", "redBtn" };
				// The green, yellow and red popup buttons at x -2, 0 and 2 set Difficulty to 1, 2
				// and 3. Their colliders, like CloseBtn's, start disabled.
				for (int i = 0; i < 3; i++)
					under(popup, set<MenuBtn>(solid(colours[i], -2 + 2 * i, -2, typeof(MenuBtn)), b => { b.isPopupButton = true; b.isLevelLoadButton = true; b.Difficulty = i + 1; })).collider2D.enabled = false;
				under(popup, set<MenuBtn>(solid("CloseBtn", 3, -0.5f, typeof(MenuBtn)), b => { b.isPopupButton = true; b.hidePopupButton = true; })).collider2D.enabled = false;
				foreach (string name in new[] { "LevelTxt", "Medium", "Hard" })
					under(popup, obj(name, 0, -1, typeof(TextMesh)));
				btn("ChopShopBtn", -4, -4, "ChopShop");
				btn("OptionsBtn", 0, -4, "Options");
				btn("BackBtn", 4, -4, "MainMenu");
				return true;
			case "ChopShop":
				mainCamera(typeof(ChopShop));
				foreach (string name in new[] { "Balance", "Title", "Coins" })
					obj(name, 0, 3, typeof(TextMesh));
				// Builds one placeholder per skin, named after the skin's skinName plus "Txt"
				// (e.g. "skinBroBotTxt"). The loop follows the skins table, so a row added there
				// gets its object here too.
				for (int i = 0; i < skins.GetLength(0); i++)
					obj(skins[i, 2] + "Txt", 0, -2);
				obj("Descriptions", 0, -2, typeof(Animator));
				solid("EquipBtn", 0, -3, typeof(EquipBtn));
				obj("Equipped", 0, -3.5f, typeof(MeshRenderer), typeof(Animator), typeof(AudioSource));
				set<ChopArrow>(solid("NextArrow", 5, 0, typeof(ChopArrow), typeof(Arrow), typeof(AudioSource)), a => a.type = "Next");
				set<ChopArrow>(solid("PrevArrow", -5, 0, typeof(ChopArrow), typeof(Arrow), typeof(AudioSource)), a => a.type = "Previous");
				btn("BackBtn", -5, -4, "LevelSelect");
				return true;
			case "Options":
				mainCamera(typeof(Options));
				solid("ResetBtn", -4, 3, typeof(ResetProgressBtn));
				solid("UnlockBtn", 0, 3, typeof(EnableProgressBtn));
				// Skin 1 is the id in the SolBot row of the skins table.
				set<SkinStoreButton>(solid("SkinBtn", 4, 3, typeof(SkinStoreButton)), s => s.skin = 1);
				for (int i = 1; i <= 10; i++)
				{
					// Level labels and video buttons share x positions from -5.4 to 5.4, 1.2
					// apart, with each button 1.5 below its label.
					obj("L" + i, -5.4f + 1.2f * (i - 1), 0, typeof(MeshRenderer));
					set<VideoPlayBtn>(solid("VideoBtn" + i, -5.4f + 1.2f * (i - 1), -1.5f, typeof(VideoPlayBtn), typeof(AudioSource)), v => { v.videoName = videos[i - 1]; v.levelNumber = i; });
				}
				btn("BackBtn", -5, -4, "MainMenu");
				return true;
			case "About":
				mainCamera(typeof(About));
				btn("CreditsBtn", -3, 0, "Credits");
				btn("OptionsBtn", 0, 0, "Options");
				btn("BackBtn", 3, 0, "MainMenu");
				set<MenuBtn>(btn("LinkBtn", 0, -3, ""), b => { b.isLink = true; b.URL = "https://www.example.com/"; });
				return true;
			case "LevelStart":
				mainCamera(typeof(LevelStart));
				obj("LevelNumber", 0, 1, typeof(TextMesh));
				obj("LevelName", 0, 0, typeof(TextMesh));
				return true;
			case "LevelComplete":
				mainCamera(typeof(LevelComplete));
				for (int i = 1; i <= 10; i++)
					under(obj("Level" + i, 0, 3), obj("Level" + i + "Image", 0, 3, typeof(SpriteRenderer)));
				foreach (string name in new[] { "EnemiesKilledTotal", "ObstaclesDestroyedTotal", "Total", "LevelComplete", "levelCoins" })
					obj(name, 0, 0, typeof(TextMesh));
				solid("NextBtn", 4, -4, typeof(NextBtn), typeof(AudioSource));
				return true;
		}
		return level(scene);
	}

	static bool level(string scene)
	{
		// Any name that starts with Level8, whether a round or the boss, uses the single Level8
		// script. Because the type must subclass Level, an empty, null or unknown name builds
		// nothing and returns false.
		Type type = string.IsNullOrEmpty(scene) ? null : typeof(Level).Assembly.GetType(scene.StartsWith("Level8") ? "Level8" : scene);
		if (type == null || !type.IsSubclassOf(typeof(Level)))
			return false;
		GameObject main = mainCamera(type);
		// The four extra cameras are left untagged, so Main Camera stays the only one tagged
		// MainCamera.
		foreach (string name in new[] { "GUI Camera", "Background Camera", "Foreground Camera", "TopBottom Camera" })
			tagged(obj(name, 0, 0, typeof(Camera)), "Untagged", -10);
		// The player starts at (-5, 0) and is tagged Player, with the trigger BoxCollider2D that
		// solid adds.
		GameObject player = tagged(solid("Player", -5, 0, typeof(PlayerController), typeof(Animator), typeof(AudioSource)), "Player", -7);
		under(player, obj("SolBotBoost", -5.5f, 0, typeof(SpriteRenderer)));

		// PauseScreen starts unpaused. The pause menu (Resume, Retry, Quit), the game-over menu
		// (Retry, Quit to LevelSelect) and the four texts are all its children.
		GameObject pause = tagged(set<PauseScreen>(obj("PauseScreen", 0, 0, typeof(PauseScreen), typeof(SpriteRenderer)), p => p.paused = false), "Untagged", -9);
		GameObject menu = under(pause, obj("PauseMenu", 0, 0));
		under(menu, standardBtn("ResumeBtn", -3, 0, b => b.resumeBtn = true));
		under(menu, standardBtn("RetryBtn", 0, 0, b => b.retryBtn = true));
		under(menu, standardBtn("QuitBtn", 3, 0, b => { b.menuClose = true; b.levelToLoad = "LevelSelect"; }));
		GameObject over = under(pause, obj("GameOverMenu", 0, 0, typeof(AudioSource)));
		under(over, standardBtn("RetryBtn2", -2, -2, b => b.retryBtn = true));
		under(over, standardBtn("QuitBtn2", 2, -2, b => b.levelToLoad = "LevelSelect"));
		foreach (string name in new[] { "LevelNum", "LevelTxt", "ScoreTxt", "ScoreNum" })
			under(pause, obj(name, 0, 2, typeof(TextMesh), typeof(MeshRenderer)));
		obj("HUDGun", -5, 4, typeof(HUDGun), typeof(Animator));
		obj("HUDShield", -4, 4, typeof(HUDShield), typeof(Animator));
		obj("HUDTotalPoints", 4, 4, typeof(HUDTotalPoints), typeof(TextMesh));

		switch (scene)
		{
			case "Level1Tutorial":
				obj("TutorialFade", 0, 0, typeof(fadeTutorial), typeof(SpriteRenderer));
				foreach (string name in new[] { "Step1", "Step2", "Step3", "Step4.1", "Step5.1", "Step6.1" })
					obj(name, 0, 0, typeof(SpriteRenderer));
				break;
			case "Level3Boss":
				// Copper is a body, as tall as his sprite, that falls back after each jump onto the floor along the screen's bottom
				set<BoxCollider2D>(tagged(solid("Copper", 3, 3, typeof(Copper), typeof(AudioSource), typeof(Rigidbody2D)), "Boss", -2), c => { c.isTrigger = false; c.size = new Vector2(2, 4); });
				set<BoxCollider2D>(obj("Floor", 0, -5.5f, typeof(BoxCollider2D)), c => { c.isTrigger = false; c.size = new Vector2(100, 1); });
				obj("CopperTorso", 3, 3, typeof(CopperTorso), typeof(Animator));
				obj("CopperLegs", 3, 2, typeof(Animator));
				obj("CopperCharge", 3, 3, typeof(CopperCharge), typeof(Animator), typeof(SpriteRenderer));
				break;
			case "Level7":
				// Samson's BoxCollider2D comes through add, so it is a trigger. His shield's
				// trigger circle gets radius 1.
				tagged(obj("Samson", -8, 0, typeof(NPC), typeof(Animator), typeof(BoxCollider2D)), "NPC", -2);
				GameObject shield = tagged(obj("SamsonShield", -8, 0, typeof(SamsonShield), typeof(SpriteRenderer), typeof(CircleCollider2D), typeof(Animator), typeof(AudioSource)), "Shield", -2);
				shield.GetComponent<CircleCollider2D>().radius = 1;
				break;
			case "Level8": case "Level8Round2": case "Level8Round3": case "Level8Boss":
				// Level8 gives round 1, Level8Boss gives round 4, and Level8RoundN gives its last
				// digit, so Level8Round3 yields '3' - '0' = 3. The round indexes both arrays, so
				// round 3 collects AntAcids and leads to Level8Boss, and round 4 has no item and
				// leads to Level9.
				int round = scene == "Level8" ? 1 : scene == "Level8Boss" ? 4 : scene[scene.Length - 1] - '0';
				string[] items = { "Mushroom", "FrogSpawn", "AntAcids", "" };
				string[] next = { "Level8Round2", "Level8Round3", "Level8Boss", "Level9" };
				set<Level8>(main, l => { l.round = round; l.collectionItem = items[round - 1]; l.currentLevelName = scene; l.nextLevel = next[round - 1]; });
				// Only the boss round gets Native.
				if (round == 4)
					tagged(solid("Native", 4, -3, typeof(Native), typeof(Animator), typeof(AudioSource)), "Boss", -2);
				break;
			case "Level9":
				// McCall's trigger box from solid is resized to 1 by 1.6.
				set<BoxCollider2D>(solid("McCall", 0, -3, typeof(McCall)), c => c.size = new Vector2(1, 1.6f));
				obj("Tether", 0, -3, typeof(SpriteRenderer));
				break;
			case "Level10":
				obj("Reggie", 0, -3, typeof(ReggieNPC));
				break;
		}
		return true;
	}

	/// <summary>
	/// Holds every prefab in build order, keyed by the Resources path it is registered under at the
	/// end of prefabs. The list is static and is filled only once, behind register's guard.
	/// </summary>
	static List<KeyValuePair<string, GameObject>> assets = new List<KeyValuePair<string, GameObject>>();

	// A prefab is built whole, children included, and then registered as an asset.
	static GameObject prefab(string path, string tag, params Type[] components)
	{
		// The object takes the path's last segment as its name. "Prefabs/Player/SolBotShot" gives
		// "SolBotShot", and "Fade", which has no slash, gives LastIndexOf -1 + 1 = 0, so the whole
		// path.
		GameObject go = tagged(obj(path.Substring(path.LastIndexOf('/') + 1), 0, 0, components), tag, 0);
		assets.Add(new KeyValuePair<string, GameObject>(path, go));
		return go;
	}

	// Something in play: seen, hit, heard and animated.
	static GameObject thing(string path, string tag, params Type[] scripts)
	{
		// The scripts go on first, then the renderer, the trigger box, the audio source and the
		// animator.
		GameObject go = prefab(path, tag, scripts);
		foreach (Type t in new[] { typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(AudioSource), typeof(Animator) })
			add(go, t);
		return go;
	}

	/// <summary>
	/// Builds each prefab once and registers them all with Resources at the end. That way each one
	/// is registered whole, with its children, its field values and the rename below already
	/// applied.
	/// </summary>
	static void prefabs()
	{
		prefab("Fade", "Untagged", typeof(fade), typeof(SpriteRenderer));
		prefab("Menu/FighterDummy", "Untagged", typeof(FighterDummy));
		for (int i = 1; i <= 3; i++)
			prefab("Menu/Asteroid" + i, "Untagged", typeof(AsteroidDemo));

		for (int i = 0; i < skins.GetLength(0); i++)
		{
			// Shop items follow the skins table row by row. value is 0 for row 0 and 40 + 10 × i
			// after that, so BroBot (i 1) costs 50 and Inversion (i 15) costs 190. Only LegionChop
			// is inactive, and skinID is parsed from the table's fourth column.
			GameObject item = set<ChopShopItem>(prefab("Prefabs/ChopShop/" + skins[i, 0], "Untagged", typeof(ChopShopItem)), c => {
				c.title = skins[i, 1]; c.skinName = skins[i, 2]; c.skinID = int.Parse(skins[i, 3]);
				c.value = i == 0 ? 0 : 40 + 10 * i; c.inactive = skins[i, 0] == "LegionChop"; });
			under(item, obj("ChopSkin", 0, 0, typeof(SpriteRenderer)));
		}

		foreach (string shot in new[] { "SolBotShot", "BroShot1", "BroShot2", "ClownShot1", "ClownShot2", "ClownShot3", "CowboyShot", "LegionaireShot", "MacDonaldShot",
			"CupidShot", "SafariShot", "SantaShot", "CandyCornShot", "NinjaShot", "RetroShot", "AndroidShot", "BoxerShot", "GordonShot", "InversionShot", "SolBikeShot" })
		{
			// Every shot uses PlayerRocket except LegionaireShot, which has its own script.
			// CowboyShot also gets a CowboyShot added after thing's four components.
			GameObject go = thing("Prefabs/Player/" + shot, "PlayerBullet", shot == "LegionaireShot" ? typeof(LegionaireShot) : typeof(PlayerRocket));
			if (shot == "CowboyShot")
				go.AddComponent<CowboyShot>();
		}
		foreach (string shield in new[] { "SolBotShield", "BroShield", "ClownShield", "CowboyBeBotShield", "MacDonaldShield", "CupidShield", "SafariShield",
			"SantaShield", "GhostShield", "NinjaShield", "RetroShield", "AndroidShield", "BoxerShield", "GordonShield" })
			under(set<CircleCollider2D>(prefab("Prefabs/Player/" + shield, "Shield", typeof(PlayerShield), typeof(CircleCollider2D), typeof(AudioSource)), c => c.radius = 1),
				obj("ShieldObj", 0, 0, typeof(ShieldObj), typeof(SpriteRenderer), typeof(Animator)));
		prefab("Prefabs/Player/LegionaireShotEffect", "Untagged", typeof(LegionaireShotEffect));
		prefab("Prefabs/Player/TransformationEffect", "Untagged", typeof(TransformationEffect));
		thing("Prefabs/Player/blueShiftOmicron", "Untagged", typeof(blueShiftOmicron));
		prefab("Prefabs/Level6/BikeExplosion", "Untagged", typeof(BikeExplosion));

		for (int i = 1; i <= 3; i++)
			set<coin>(thing("Pickups/Coin" + i, "Pickup", typeof(coin)), c => c.coinType = i);
		string[] pickups = { "Offensive", "Defensive", "OneUp", "Shield", "Yam", "BlueShift", "BFGRadio" };
		Type[] pickupScripts = { typeof(offensivePickup), typeof(defensivePickup), typeof(oneUp), typeof(shieldPickup), typeof(YamPickup), typeof(blueShiftPickup), typeof(BFGRadio) };
		// pickups and pickupScripts are parallel arrays: entry i of one names the prefab and entry
		// i of the other gives its script. Both must keep the same order and length.
		for (int i = 0; i < pickups.Length; i++)
			thing("Pickups/" + pickups[i], "Pickup", pickupScripts[i]);
		prefab("Pickups/YamPower", "Untagged", typeof(YamPower));
		thing("Pickups/MachineGunPickupFire", "PlayerBullet", typeof(MachineGunPickup));
		GameObject bfg = thing("Pickups/BFG", "Untagged", typeof(BFG));
		under(bfg, obj("BFGGun", 0, 0, typeof(BFGGun), typeof(Animator)));
		under(bfg, obj("Boost", 0, 0, typeof(Animator)));
		thing("Pickups/BFGShot", "PlayerBullet", typeof(BFGShot));

		// Enemies and obstacles that the levels spawn, with the script their kind names
		foreach (string enemy in new[] { "Level1/RedShirtA", "Level1/RedShirtB", "Level1/RedShirtC", "Level1/RedShirtD", "Level1/RedShirtE", "Level1/RedShirtF",
			"Level5/CactusMonster1", "Level5/CactusMonster2", "Level9/Bat1", "Level9/Bat2" })
			thing("Prefabs/" + enemy, "Enemy", typeof(Enemy));
		// Renames only the built object, after it was listed. The asset stays registered under its
		// path with the capital S, while the object itself is named RedshirtE.
		assets.Find(a => a.Key == "Prefabs/Level1/RedShirtE").Value.name = "RedshirtE";
		foreach (string fighter in new[] { "Level2/Fighter", "Level6/Fighter" })
			thing("Prefabs/" + fighter, "Enemy", typeof(Fighter));
		foreach (string speeder in new[] { "Level5/Speeder", "Level10/Speeder2" })
			thing("Prefabs/" + speeder, "Enemy", typeof(Speeder));
		thing("Prefabs/Level8/Raptor", "Enemy", typeof(Raptor));
		thing("Prefabs/Level8/Monkey", "Enemy", typeof(Monkey));
		foreach (string spitter in new[] { "Level3/AlienWallMount", "Level3/AlienFloor", "Level3/AlienGrowth1", "Level3/AlienGrowth2", "Level3Dark/AlienWallMount",
			"Level3Dark/AlienFloor", "Level3Dark/AlienGrowth1", "Level3Dark/AlienGrowth2", "Level7/Turret", "Level8/SpitterJungle", "Level8/SpitterTop", "Level9/SpitterCave" })
			set<Spitter>(thing("Prefabs/" + spitter, "Enemy", typeof(Spitter)), s => s.projectileName = "SpitterShot");
		foreach (string level in new[] { "3", "7", "8", "9" })
			thing("Prefabs/Level" + level + "/SpitterShot", "Projectile", typeof(Projectile));
		foreach (string rocket in new[] { "Level7/Rocket", "Level10/Rocket2" })
			thing("Prefabs/" + rocket, "Projectile", typeof(Rocket));
		foreach (string mine in new[] { "Level1/Mine", "Level2/SpaceMine", "Level6/SpaceMine", "Level10/Mine" })
			thing("Prefabs/" + mine, "Mine", typeof(Mine));
		foreach (string wall in new[] { "Level1/Wall", "Level7/Wall", "Level5/RockWall" })
			thing("Prefabs/" + wall, "Obstacle", typeof(Wall));
		foreach (string asteroid in new[] { "Level2/AsteroidA", "Level2/AsteroidB", "Level2/AsteroidC", "Level6/Asteroid1", "Level6/Asteroid2", "Level6/Asteroid3" })
			thing("Prefabs/" + asteroid, "Asteroid", typeof(Obstacle));
		foreach (string level in new[] { "Level3", "Level3Dark" })
			thing("Prefabs/" + level + "/ElectricNodeAssembly", "Charge", typeof(ElectricCharge));
		for (int i = 1; i <= 3; i++)
			thing("Prefabs/Level9/RiverRock" + i, "Rock", typeof(RiverRock));
		prefab("Prefabs/Level9/WatchOut", "Untagged", typeof(WatchOut));
		prefab("Prefabs/Level10/ReggieFire", "Untagged", typeof(ReggieFire));
		foreach (string item in new[] { "Mushroom", "FrogSpawn", "AntAcids" })
			thing("Prefabs/Level8/" + item, "Pickup", typeof(levelPickup));

		// Level 4's race, and level 3's boss
		prefab("Prefabs/Level4/Yasaki", "Untagged", typeof(Yasaki), typeof(Animator));
		prefab("Prefabs/Level4/FastPitch", "Untagged", typeof(FastPitch));
		thing("Prefabs/Level4/DeathBottle", "Untagged", typeof(deathBottle));
		// For each kind 1 to 4 there is a good and a bad pickup, which Level4 loads as l4puNgood
		// and l4puNbad. There is also an l4demo prefab with only an Animator, which Level4 places
		// in its row of slots and plays.
		for (int i = 1; i <= 4; i++)
		{
			set<level4Pickup>(thing("Prefabs/Level4/l4pu" + i + "good", "Pickup", typeof(level4Pickup)), p => { p.isGood = true; p.pickUpType = i; });
			set<level4Pickup>(thing("Prefabs/Level4/l4pu" + i + "bad", "Pickup", typeof(level4Pickup)), p => { p.isGood = false; p.pickUpType = i; });
			prefab("Prefabs/Level4/l4demo" + i + "good", "Untagged", typeof(Animator));
		}
		thing("Prefabs/Level3/Copper Fire", "Projectile", typeof(CopperRocket));
		thing("Prefabs/Level3/CopperSecondary", "Untagged", typeof(CopperSecondary));

		// The level 1 tutorial's enemy, obstacle and item
		thing("Prefabs/Level1/Tutorial/Step2.1", "Enemy", typeof(EnemyTutorial));
		thing("Prefabs/Level1/Tutorial/Step5", "Obstacle", typeof(Wall));
		set<coin>(thing("Prefabs/Level1/Tutorial/Step6", "Pickup", typeof(coin)), c => c.coinType = 1);

		// The animation events that jobs rest on: Copper's rocket, Yasaki's bottle, a spent shield going out
		Animator.addEvent("CopperTopPrimary", "firePrimaryRocket", 0.3f);
		Animator.addEvent("YasakiThrow", "throwBottle", 0.3f);
		Animator.addEvent("ShieldOut", "hideShield", 0.3f);

		// Registration comes last, so Resources receives each prefab only when it is complete.
		foreach (KeyValuePair<string, GameObject> asset in assets)
			Resources.register(asset.Key, asset.Value);
	}
}
