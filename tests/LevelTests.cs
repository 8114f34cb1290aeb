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
		GameVars.Player.GetComponent<PlayerController>().playerInvincible = true;

		Assert.True(Play.until(() => Play.scene == "LevelComplete", 125));
		Assert.True(Play.saw("movie played Level_1_CLOSE.mp4"));
		Assert.True(GameVars.levelTotalEnemiesLoaded > 10);
		Assert.True((int)GameVars.enemiesLoaded["RedshirtE"] > 0);
		Assert.True(GameVars.levelCoinsCollected > 0);
		Assert.Equal(GameVars.levelCoinsCollected, PlayerPrefs.GetInt("TotalCoins"));
		Play.wait(0.1f);
		Assert.Equal("" + GameVars.levelCoinsCollected, Play.the<TextMesh>("levelCoins").text);
	}

	[Fact]
	public void PauseStopsTheCountdownAndResumeRestartsIt()
	{
		Play.start("Level1");
		Play.wait(2);
		Play.run("tap 960 60");
		Assert.True(GameVars.paused);
		Assert.True(GameObject.Find("ResumeBtn").collider2D.enabled);
		float left = Play.level.levelTime;
		Play.wait(3);
		Assert.Equal(left, Play.level.levelTime);

		Play.run("click ResumeBtn");
		Assert.False(GameVars.paused);
		Assert.False(GameObject.Find("ResumeBtn").collider2D.enabled);
		Play.wait(3);
		Assert.Equal(left - 3, Play.level.levelTime);
	}

	[Fact]
	public void BossLevelEndsCompleteWhenCopperDies()
	{
		Play.start("Level3Boss");
		Play.wait(0.5f);
		Assert.True(Play.saw("movie played Level_3_BOSS_OPEN.mp4"));
		float left = Play.level.levelTime;

		for (int shot = 0; shot < 80 && GameObject.Find("Copper"); shot++)
		{
			Object.Instantiate(Resources.Load("Prefabs/Player/SolBotShot"), GameObject.Find("Copper").transform.position, Quaternion.identity);
			Play.wait(0.8f);
		}
		Assert.Null(GameObject.Find("Copper"));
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

		Assert.True(Play.until(() => Engine.events.Count(e => e == "scene loaded Level8") == 2, 65));
		Assert.True(GameVars.retryLevel);
		Assert.False(Play.saw("scene loaded Level8Round2"));
		Play.wait(0.1f);
		Assert.Equal(0, Play.level.collectiblesMissed);
		Assert.Equal(3, GameVars.playerlives);
	}

	[Fact]
	public void TutorialRunsItsScriptWithoutTheCountdownAndGoesStraightToLevel1()
	{
		Play.start("Level1Tutorial");
		Play.wait(1);
		Assert.Contains("label \"Systems Check\"", Engine.gui.First());
		Assert.False(Play.level.enableThruster);
		Play.wait(3);
		Assert.True(Play.level.enableThruster);
		Assert.Equal(GameVars.minLevelTime * 2, Play.level.levelTime);

		Assert.True(Play.until(() => Play.scene == "Level1", 60));
		Assert.DoesNotContain(Engine.events, e => e.StartsWith("movie played"));
	}

	[Fact]
	public void IntroMoviePlaysOnceAndNotOnARetry()
	{
		Play.start("Level4");
		Play.wait(0.1f);
		Assert.True(Play.saw("movie played Level_4_OPEN.mp4"));

		Play.run("send Main Camera endLevel");
		Assert.True(GameVars.retryLevel);
		Assert.True(Play.until(() => Engine.events.Count(e => e == "scene loaded Level4") == 2, 10));
		Assert.False(Play.saw("movie played Level_4_CLOSE.mp4"));
		Play.wait(0.1f);
		Assert.Single(Engine.events, e => e == "movie played Level_4_OPEN.mp4");
	}

	[Fact]
	public void ALevelIsEndedOnceAndItsCoinsAreAddedOnce()
	{
		Play.start("Level1");
		Play.wait(0.1f);
		GameVars.levelCoinsCollected = 4;
		Play.run("send Main Camera endLevel");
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
		Assert.Equal(50, GameVars.levelTotalScore);

		GameVars.levelCoinsCollected = 5;
		Play.run("send Main Camera endLevel");
		Assert.Equal(5, PlayerPrefs.GetInt("TotalCoins"));

		Engine.loadScene("Level1");
		Play.wait(0.1f);
		Assert.Equal(0, GameVars.levelTotalScore);
	}
}
