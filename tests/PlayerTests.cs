/*
 * Tests of the player's controls and powers: a key code that changes his skin, the shield, an
 * enemy's hit flash, timed pickups, kill counting and game over. Each test starts Level1, then
 * presses keys, spawns prefabs at or near the player, or sends him killPlayer. It checks the
 * result through object lookups, animator states, GameVars and PlayerPrefs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayerTests
{
	[Fact]
	public void SecretCodeTurnsThePlayerIntoTheLegionSkinWhoseShotsLeaveTheirEffect()
	{
		Play.start("Level1");
		Play.wait(0.2f);
		// Nine presses of 0.1 s each, with 0.1 s gaps, enter the code: s three times, f three
		// times, up three times.
		foreach (string key in new[] { "s", "s", "s", "f", "f", "f", "up", "up", "up" })
		{
			Play.run("key " + key + " 0.1");
			Play.wait(0.1f);
		}
		Assert.Equal("skinLegionBot", Play.the<Animator>("Player").state);
		Assert.Equal(5, PlayerPrefs.GetInt("CurrentSkin"));
		Assert.Equal(5, PlayerPrefs.GetInt("skinLegionBot"));
		Assert.NotNull(GameObject.Find("TransformationEffect(Clone)"));

		// A single press fires at once, so the shot and its effect both exist with no wait.
		Play.run("key f 0.1");
		Assert.NotNull(GameObject.Find("LegionaireShot(Clone)"));
		Assert.NotNull(GameObject.Find("LegionaireShotEffect(Clone)"));
	}

	[Fact]
	public void AShieldRunOutGoesOffSoAPickupTouchedAfterCountsOnce()
	{
		Play.start("Level1");
		Play.wait(0.2f);
		GameVars.Player.GetComponent<PlayerController>().playerInvincible = true;
		// Holding s for 3 s runs the shield out. Half a second later it shows ShieldOut, is
		// hidden, and its parent's collider is off.
		Play.run("key s 3");
		Play.wait(0.5f);
		GameObject shield = GameObject.Find("ShieldObj");
		Assert.Equal("ShieldOut", Play.the<Animator>("ShieldObj").state);
		Assert.False(shield.renderer.enabled);
		Assert.False(shield.transform.parent.collider2D.enabled);

		int coins = GameVars.levelCoinsCollected;
		Object.Instantiate(Resources.Load("Pickups/Coin1"), GameVars.Player.transform.position, Quaternion.identity);
		Play.wait(0.2f);
		// A coin dropped on the player counts exactly once.
		Assert.Equal(coins + 1, GameVars.levelCoinsCollected);
	}

	[Fact]
	public void TheRaisedShieldTakesTheHitOfAnEnemyComingInLine()
	{
		Play.start("Level1");
		Play.wait(0.2f);
		Vector3 at = GameVars.Player.transform.position;
		// The enemy comes in 3 units ahead at the player's height. The shield is held until the
		// enemy is destroyed, and shieldlives must still be 3.
		GameObject enemy = Object.Instantiate(Resources.Load("Prefabs/Level1/RedShirtA"), new Vector3(at.x + 3, at.y, at.z), Quaternion.identity) as GameObject;
		Engine.holdKey("s", true);
		Assert.True(Play.until(() => enemy == null, 1.5f));
		Engine.holdKey("s", false);
		Play.wait(0.2f);
		Assert.Equal(3, GameVars.shieldlives);
	}

	[Fact]
	public void AnEnemyThatSurvivesAShotFlashesRedOnceAndNoMore()
	{
		Play.start("Level1");
		// Difficulty 3 is set before the level's first 0.2 s run, and at that difficulty one shot
		// leaves this enemy on 1 hit point.
		GameVars.difficulty = 3;
		Play.wait(0.2f);
		Vector3 at = GameVars.Player.transform.position;
		GameObject enemy = Object.Instantiate(Resources.Load("Prefabs/Level1/RedShirtA"), new Vector3(at.x + 4, at.y - 0.3f, at.z), Quaternion.identity) as GameObject;
		Play.run("key f 0.1");
		Assert.True(Play.until(() => enemy.GetComponent<Enemy>().hitPoints == 1, 1));
		SpriteRenderer look = enemy.GetComponent<SpriteRenderer>();
		Play.wait(0.1f);
		// A green of 0 within 0.1 s marks the red flash. From 0.5 s later, green stays at 1 for 15
		// frames.
		Assert.Equal(0, look.color.g);
		Play.wait(0.5f);
		for (int i = 0; i < 15; i++, Play.wait(Commands.frame))
			Assert.Equal(1, look.color.g);
	}

	[Fact]
	public void APickedUpPowerEndsFully()
	{
		// Blue shift slows time for a moment, then brings it back to full speed
		Play.start("Level1");
		Play.wait(0.2f);
		Object.Instantiate(Resources.Load("Pickups/BlueShift"), GameVars.Player.transform.position, Quaternion.identity);
		Play.wait(0.5f);
		// Half a second after the pickup, time runs below half speed; 2 s later it is back at
		// exactly 1.
		Assert.True(Time.timeScale < 0.5f);
		Play.wait(2);
		Assert.Equal(1, Time.timeScale);

		// The machine gun's run stops when the player dies, and does not start again when he comes back
		Object.Instantiate(Resources.Load("Pickups/Offensive"), GameVars.Player.transform.position, Quaternion.identity);
		Play.wait(0.5f);
		Assert.NotNull(GameObject.Find("MachineGunPickupFire(Clone)"));
		Play.run("send Player killPlayer");
		Play.wait(1.5f);
		Assert.Null(GameObject.Find("MachineGunPickupFire(Clone)"));
	}

	[Fact]
	public void AShotDownEnemyCountsOnceAsAKill()
	{
		Play.start("Level1");
		Play.wait(0.1f);
		GameVars.Player.GetComponent<PlayerController>().playerInvincible = true;
		// Flying level and firing for up to 60 s must kill some RedShirt. The per-type kill counts
		// then add up to the level's total.
		Assert.True(Play.fly(0, true, () => GameVars.enemiesKilled.Keys.Cast<string>().Any(k => k.StartsWith("RedShirt")), 60));
		Assert.Equal(GameVars.enemiesKilled.Values.Cast<int>().Sum(), GameVars.levelEnemiesKilled);
	}

	[Fact]
	public void GameOverShowsTheGameOverMenuWhoseRetryReloadsTheLevelWithThePlayerAlive()
	{
		Play.start("Level1");
		Play.wait(0.5f);
		// Three kills, 1 s apart, use up the three lives. The 1.5 s wait that follows gives the
		// game over menu time to appear.
		for (int i = 0; i < 3; i++)
		{
			Play.run("send Player killPlayer");
			Play.wait(1);
		}
		Play.wait(1.5f);
		Assert.True(GameVars.paused);
		Assert.True(GameObject.Find("RetryBtn2").collider2D.enabled);
		// Game over turns on its own RetryBtn2, while the pause menu's RetryBtn stays off.
		Assert.False(GameObject.Find("RetryBtn").collider2D.enabled);
		Assert.True(Play.the<AudioSource>("GameOverMenu").isPlaying);

		Play.run("click RetryBtn2");
		// The level reloads without a wait. 0.1 s into it, lives are back at 3, the game is
		// unpaused, and the player is drawn.
		Assert.Equal("Level1", Play.scene);
		Assert.True(GameVars.retryLevel);
		Play.wait(0.1f);
		Assert.Equal(3, GameVars.playerlives);
		Assert.False(GameVars.paused);
		Assert.False(GameObject.Find("RetryBtn2").collider2D.enabled);
		Assert.True(GameObject.Find("Player").renderer.enabled);
	}
}
