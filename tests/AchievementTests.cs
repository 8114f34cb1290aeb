/*
 * Tests that achievements are reported only when their condition was met. Most tests sign in
 * through the main menu, load a level, bring the condition about or spoil it, end the level with
 * "send Main Camera endLevel", and then look for "achievement reported" plus the achievement's id
 * in Engine.events. The negative runs start a fresh game with Play.start, which clears
 * Engine.events, so a report from an earlier run in the same test cannot pass or fail their
 * checks.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AchievementTests
{
	// The main menu signs the player in; a level's achievements are reported when it ends.
	static void signInAndStart(string level)
	{
		Play.start("MainMenu", false);
		Play.wait(0.1f);
		Engine.loadScene(level);
		Play.wait(1);
	}

	[Fact]
	public void FinishingLevel1WithoutKillingRedshirtEReportsSigourney()
	{
		signInAndStart("Level1");
		Play.run("send Main Camera endLevel");
		Assert.True(Play.saw("achievement reported rr.l1sigourney"));
		// The tracker also records progress, keyed by achievement id, and 100.0 here marks it as
		// fully reached.
		Assert.Equal(100.0, Social.progress["rr.l1sigourney"]);

		// Shooting the RedShirtE enemy withholds it
		signInAndStart("Level1");
		Vector3 at = GameVars.Player.transform.position;
		// Placing the enemy 4 units ahead and 0.3 below the player puts it in the path of the shot
		// the f key fires. The check below then allows 3 s for the kill to land under the
		// "RedshirtE" key.
		Object.Instantiate(Resources.Load("Prefabs/Level1/RedShirtE"), new Vector3(at.x + 4, at.y - 0.3f, at.z), Quaternion.identity);
		Play.run("key f 1");
		Assert.True(Play.until(() => GameVars.enemiesKilled.ContainsKey("RedshirtE"), 3));
		Play.run("send Main Camera endLevel");
		Assert.False(Play.saw("achievement reported rr.l1sigourney"));
	}

	[Fact]
	public void NothingIsReportedBeforeSignIn()
	{
		Play.start("Level1");
		// Level1 is loaded directly, so the main menu never runs. The tracker is swapped for a new
		// one only after the load.
		GameVars.achievements = new AchievementTracker();
		Play.wait(1);
		Play.run("send Main Camera endLevel");
		Assert.True(Play.until(() => Play.scene == "LevelComplete", 3));
		Play.wait(0.1f);
		// LevelComplete has had 0.1 s to run, and neither an achievement event nor a score event
		// may appear.
		Assert.DoesNotContain(Engine.events, e => e.StartsWith("achievement") || e.StartsWith("score"));
	}

	[Fact]
	public void EndingLevel9WithoutARockHittingMcCallReportsSkippin()
	{
		signInAndStart("Level9");
		Assert.Equal(0, Play.level.GetComponent<Level9>().totalRocksHit);
		Play.run("send Main Camera endLevel");
		Assert.True(Play.saw("achievement reported rr.l9skippin"));

		// With no thrust McCall rests low, where a river rock meets him
		signInAndStart("Level9");
		// Invincibility lets McCall survive the rock, so the wait runs until the first hit, up to
		// 60 s. Exactly one hit is expected.
		GameVars.Player.GetComponent<PlayerController>().playerInvincible = true;
		Assert.True(Play.until(() => Play.level.GetComponent<Level9>().totalRocksHit > 0, 60));
		Assert.Equal(1, Play.level.GetComponent<Level9>().totalRocksHit);
		Play.run("send Main Camera endLevel");
		Assert.False(Play.saw("achievement reported rr.l9skippin"));
	}

	[Fact]
	public void BuyingTheLastSkinThatCanBeBoughtReportsBuffaloBill()
	{
		signInAndStart("ChopShop");
		PlayerPrefs.SetInt("TotalSkins", 13);
		// These prefs are written after the shop has had its 1 s to load. NextArrow and the 0.5 s
		// wait bring up the next skin, which EquipBtn buys.
		PlayerPrefs.SetInt("TotalCoins", 100);
		Play.run("click NextArrow");
		Play.wait(0.5f);
		Play.run("click EquipBtn");
		Assert.True(Play.saw("achievement reported rr.buffalobill"));
	}

	[Fact]
	public void DestroyingEveryLevel6FighterAndRockOrEveryLevel8RaptorReportsItsAchievement()
	{
		// The first pass destroys every rock and expects both achievements. The second pass skips
		// one rock, so rr.l6frack must be absent while rr.l6finalfrontier is still reported.
		foreach (bool rockLeft in new[] { false, true })
		{
			signInAndStart("Level6");
			Enemy[] fighters = Engine.objects.Where(o => o.name == "Fighter(Clone)").Select(o => o.GetComponent<Enemy>()).ToArray();
			Obstacle[] rocks = Engine.objects.Where(o => o.name.StartsWith("Asteroid")).Select(o => o.GetComponent<Obstacle>()).ToArray();
			// Matching the clone counts to GameVars' tallies shows that every fighter and rock the
			// level loaded is destroyed below.
			Assert.Equal((int)GameVars.enemiesLoaded["Fighter"], fighters.Length);
			Assert.Equal(GameVars.levelTotalObstaclesLoaded, rocks.Length);
			foreach (Enemy fighter in fighters)
				fighter.killEnemy();
			foreach (Obstacle rock in rocks.Skip(rockLeft ? 1 : 0))
				rock.killObstacle();
			// Setting the countdown to 1 s, instead of sending endLevel, makes the level end by
			// itself within the 2 s the next check allows.
			Play.level.levelTime = 1;
			Assert.True(Play.until(() => GameVars.ending, 2));
			Assert.True(Play.saw("achievement reported rr.l6finalfrontier"));
			Assert.Equal(!rockLeft, Play.saw("achievement reported rr.l6frack"));
		}

		signInAndStart("Level8Round2");
		Enemy[] raptors = Engine.objects.Where(o => o.name == "Raptor(Clone)").Select(o => o.GetComponent<Enemy>()).ToArray();
		Assert.Equal((int)GameVars.enemiesLoaded["Raptor"], raptors.Length);
		foreach (Enemy raptor in raptors)
			raptor.killEnemy();
		Play.run("send Main Camera endLevel");
		Assert.True(Play.saw("achievement reported rr.l8destroyed"));
	}

	[Fact]
	public void CollectingEveryLevel4LovePickupAndWinningTheRaceReportsRobomeo()
	{
		signInAndStart("Level4");
		GameObject player = GameObject.Find("Player");
		// Ordering the hearts by x takes them in the order the level lays them out.
		GameObject[] hearts = Engine.objects.Where(o => o.name == "l4pu4good(Clone)").OrderBy(o => o.transform.position.x).ToArray();
		Assert.Equal(hearts.Length, (int)GameVars.pickupsLoaded["l4pu4good"]);
		foreach (GameObject heart in hearts)
		{
			// The loop waits up to 1 s for the player's collider to be on before a heart is moved
			// onto him. The 0.7 s wait then gives the pickup time to register.
			Play.until(() => player.collider2D.enabled, 1);
			heart.transform.position = player.transform.position;
			Play.wait(0.7f);
		}
		Assert.Equal(hearts.Length, (int)GameVars.pickupsPickedup["l4pu4good"]);

		Play.run("send Main Camera endLevel");
		// missionComplete is set once endLevel has run, and the race counts as won.
		Assert.True(Play.level.missionComplete);
		Assert.True(Play.saw("achievement reported rr.l4robomeo"));
	}
}
