/*
 * Tests of how a level runs: its countdown, pausing, a boss fight, retries, opening and closing
 * movies, and the coins and score carried between scenes. Each test starts a scene with Play.start
 * and advances the engine by frames with wait, until or fly. It then reads GameVars, PlayerPrefs,
 * the level component on the main camera, and the "movie played" and "scene loaded" entries in
 * Engine.events.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void TimedLevelRunsToItsEndAndLoadsLevelCompleteWithItsFigures()
	{
		Play.start("Level1");
		Play.wait(0.1f);
		// Invincibility keeps the player alive, so the level can run its whole countdown, up to
		// 125 s.
		GameVars.Player.GetComponent<PlayerController>().playerInvincible = true;

		Assert.True(Play.until(() => Play.scene == "LevelComplete", 125));
		Assert.True(Play.saw("movie played Level_1_CLOSE.mp4"));
		Assert.True(GameVars.levelTotalEnemiesLoaded > 10);
		Assert.True((int)GameVars.enemiesLoaded["RedshirtE"] > 0);
		Assert.True(GameVars.levelCoinsCollected > 0);
		// Play.start cleared PlayerPrefs, so TotalCoins started at 0 and now holds only this
		// level's coins.
		Assert.Equal(GameVars.levelCoinsCollected, PlayerPrefs.GetInt("TotalCoins"));
		Play.wait(0.1f);
		// The 0.1 s wait lets LevelComplete write the coin count into its text, which is compared
		// as a string.
		Assert.Equal("" + GameVars.levelCoinsCollected, Play.the<TextMesh>("levelCoins").text);
	}

	[Fact]
	public void PauseStopsTheCountdownAndResumeRestartsIt()
	{
		Play.start("Level1");
		Play.wait(2);
		// The tap at screen point 960, 60 is what pauses the game here, as the next checks show.
		Play.run("tap 960 60");
		Assert.True(GameVars.paused);
		Assert.True(GameObject.Find("ResumeBtn").collider2D.enabled);
		float left = Play.level.levelTime;
		Play.wait(3);
		// While paused, 3 s of frames leave the countdown exactly where it was.
		Assert.Equal(left, Play.level.levelTime);

		Play.run("click ResumeBtn");
		Assert.False(GameVars.paused);
		Assert.False(GameObject.Find("ResumeBtn").collider2D.enabled);
		Play.wait(3);
		// After resuming, the same 3 s take exactly 3 off the countdown, so 100 left would read
		// 97.
		Assert.Equal(left - 3, Play.level.levelTime);
	}

	[Fact]
	public void BossLevelEndsCompleteWhenCopperDies()
	{
		Play.start("Level3Boss");
		Play.wait(0.5f);
		Assert.True(Play.saw("movie played Level_3_BOSS_OPEN.mp4"));
		GameVars.Player.GetComponent<PlayerController>().playerInvincible = true;
		float left = Play.level.levelTime;

		// He jumps out of reach and falls back onto the floor, where the shots of a player low down meet him
		Assert.True(Play.fly(-5, true, () => !GameObject.Find("Copper"), 90));
		// The boss stage's countdown does not move during the fight.
		Assert.Equal(left, Play.level.levelTime);
		Assert.True(Play.until(() => Play.scene == "LevelComplete", 5));
		Assert.True(Play.saw("movie played Level_3_BOSS_CLOSE.mp4"));
	}

	[Fact]
	public void Level8RoundFailsAfterThreeMissedCollectiblesAndIsRetried()
	{
		Play.start("Level8");
		Play.wait(0.1f);
		GameVars.Player.GetComponent<PlayerController>().playerInvincible = true;

		// The first "scene loaded Level8" event comes from Play.start, so a second one means the
		// round was reloaded once within 65 s.
		Assert.True(Play.until(() => Engine.events.Count(e => e == "scene loaded Level8") == 2, 65));
		Assert.True(GameVars.retryLevel);
		Assert.False(Play.saw("scene loaded Level8Round2"));
		Play.wait(0.1f);
		// After the reload, the round's missed count and the player's lives are back at 0 and 3.
		Assert.Equal(0, Play.level.collectiblesMissed);
		Assert.Equal(3, GameVars.playerlives);
	}

	[Fact]
	public void TutorialRunsItsScriptWithoutTheCountdownAndGoesStraightToLevel1()
	{
		Play.start("Level1Tutorial");
		Play.wait(1);
		// The first entry in Engine.gui is the tutorial's opening label.
		Assert.Contains("label \"Systems Check\"", Engine.gui.First());
		Assert.False(Play.level.enableThruster);
		Play.wait(3);
		Assert.True(Play.level.enableThruster);
		// After 4 s the countdown still reads twice minLevelTime, so the tutorial has not been
		// counting down.
		Assert.Equal(GameVars.minLevelTime * 2, Play.level.levelTime);

		// Its enemy falls to the player's shots while the view holds still, and its item is collected as a coin
		Assert.True(Play.until(() => GameObject.Find("Step2.1(Clone)"), 10));
		// Flying at 0.3 and firing for up to 2.4 s must destroy the step's enemy.
		Assert.True(Play.fly(0.3f, true, () => !GameObject.Find("Step2.1(Clone)"), 2.4f));
		Assert.False(GameVars.forwardMovement);
		// The fade lines up with the camera on x.
		Assert.Equal(Camera.main.transform.position.x, GameObject.Find("TutorialFade").transform.position.x);
		Assert.True(Play.until(() => GameObject.Find("Step6(Clone)"), 20));
		// Flying at height 0 without firing collects the item, which is counted as the level's
		// first coin.
		Assert.True(Play.fly(0, false, () => GameVars.levelCoinsCollected == 1, 8));

		Assert.True(Play.until(() => Play.scene == "Level1", 60));
		// No movie plays anywhere on the way from the tutorial into Level1.
		Assert.DoesNotContain(Engine.events, e => e.StartsWith("movie played"));
	}

	[Fact]
	public void IntroMoviePlaysOnceAndNotOnARetry()
	{
		Play.start("Level4");
		Play.wait(0.1f);
		Assert.True(Play.saw("movie played Level_4_OPEN.mp4"));

		// Ending Level4 at once, before any of the race is done, gives a retry rather than the
		// close movie.
		Play.run("send Main Camera endLevel");
		Assert.True(GameVars.retryLevel);
		Assert.True(Play.until(() => Engine.events.Count(e => e == "scene loaded Level4") == 2, 10));
		Assert.False(Play.saw("movie played Level_4_CLOSE.mp4"));
		Play.wait(0.1f);
		// After the reload, the opening movie has still played only once.
		Assert.Single(Engine.events, e => e == "movie played Level_4_OPEN.mp4");
	}

	[Fact]
	public void ARetryIsForgottenOnceTheLevelStartsSoTheNextStagesIntroPlays()
	{
		Play.start("Level3");
		Play.wait(0.5f);
		Play.run("tap 960 60");
		// RetryBtn on the pause menu reloads Level3 straight away, as the check without a wait
		// shows.
		Play.run("click RetryBtn");
		Assert.Equal("Level3", Play.scene);
		Play.wait(0.1f);
		// 0.1 s into the reloaded level, retryLevel is already cleared, so the boss stage that
		// follows counts as new.
		Assert.False(GameVars.retryLevel);

		Play.run("send Main Camera endLevel");
		Assert.True(Play.until(() => Play.scene == "Level3Boss", 3));
		Play.wait(0.1f);
		Assert.True(Play.saw("movie played Level_3_BOSS_OPEN.mp4"));
	}

	[Fact]
	public void ALevel8ItemCountsOnce()
	{
		Play.start("Level8");
		Play.wait(0.1f);
		GameVars.Player.GetComponent<PlayerController>().playerInvincible = true;
		Assert.True(Play.until(() => GameObject.Find("Mushroom(Clone)"), 10));

		// The player flies at the mushroom's height without firing until it is picked up.
		Assert.True(Play.fly(GameObject.Find("Mushroom(Clone)").transform.position.y, false, () => GameVars.pickupsPickedup.ContainsKey("Mushroom"), 20));
		// The count stays at 1 even though the player may still be touching it.
		Assert.Equal(1, (int)GameVars.pickupsPickedup["Mushroom"]);
	}

	[Fact]
	public void ALevelIsEndedOnceAndItsCoinsAreAddedOnce()
	{
		Play.start("Level1");
		Play.wait(0.1f);
		GameVars.levelCoinsCollected = 4;
		Play.run("send Main Camera endLevel");
		// The second endLevel adds nothing, so TotalCoins is 4 and not 8.
		Play.run("send Main Camera endLevel");
		Assert.Equal(4, PlayerPrefs.GetInt("TotalCoins"));
		Assert.True(Play.until(() => Play.scene == "LevelComplete", 3));
		Assert.Single(Engine.events, e => e == "movie played Level_1_CLOSE.mp4");
	}

	[Fact]
	public void ABossLevelCarriesOnTheScoreOfTheLevelBeforeItButALevelStartsAfresh()
	{
		Play.start("Level3");
		Play.wait(0.1f);
		GameVars.levelTotalScore = 50;
		GameVars.levelCoinsCollected = 2;
		Play.run("send Main Camera endLevel");
		Assert.True(Play.until(() => Play.scene == "Level3Boss", 3));
		Play.wait(0.1f);
		// The 50 set on Level3 is still the score once Level3Boss has started.
		Assert.Equal(50, GameVars.levelTotalScore);

		GameVars.levelCoinsCollected = 5;
		Play.run("send Main Camera endLevel");
		// Only the boss stage's 5 coins reach TotalCoins; the 2 set on Level3 do not add to them.
		Assert.Equal(5, PlayerPrefs.GetInt("TotalCoins"));

		Engine.loadScene("Level1");
		Play.wait(0.1f);
		// Level1 loaded directly starts its score at 0 again.
		Assert.Equal(0, GameVars.levelTotalScore);
	}
}
