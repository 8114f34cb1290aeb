/*
 * Tests of the menus and how they change saved progress: the splash and main menu, the level map
 * and its difficulty popup, the skin shop, LevelComplete, Options and the Video scene. Each test
 * starts a scene with Play.start, sometimes overwrites PlayerPrefs after the load, clicks buttons
 * by name and waits for the transitions. It then checks the scene name, PlayerPrefs keys and the
 * state of named objects.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void SplashOpensTheMainMenuWhichSeedsProgressAndShowsItsButtons()
	{
		// seeded false leaves PlayerPrefs empty, so the three keys checked below can only come
		// from the main menu. The 2.1 s wait covers the logo movie and the switch to MainMenu.
		Play.start("Splash", false);
		Play.wait(2.1f);

		Assert.True(Play.saw("movie played Company_Logos.mp4"));
		Assert.Equal("MainMenu", Play.scene);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelProgress"));
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentSkin"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level10Difficulty"));
		Assert.False(GameObject.Find("Insert").renderer.enabled);

		// After 2.6 s more, all four buttons, hidden at first, are showing.
		Play.wait(2.6f);
		foreach (string button in new[] { "Insert", "Coin", "CoinImg", "About" })
			Assert.True(GameObject.Find(button).renderer.enabled);
	}

	[Fact]
	public void LevelMapOpensAnUnlockedLevelsPopupAndItsGreenButtonLoadsTheTutorial()
	{
		Play.start("LevelSelect");
		Play.wait(0.1f);
		Assert.True(GameObject.Find("L1BTN").collider2D.enabled);
		// With LevelProgress seeded to 1, only L1BTN takes clicks, and L2BTN's animator is off.
		Assert.False(GameObject.Find("L2BTN").collider2D.enabled);
		Assert.False(Play.the<Animator>("L2BTN").enabled);

		Play.run("click L2BTN");
		Play.wait(1.1f);
		// Clicking the locked button opens no popup, even after 1.1 s.
		Assert.False(GameVars.popupEnabled);

		Play.run("click L1BTN");
		Play.wait(1.1f);
		Assert.True(GameVars.popupEnabled);
		Assert.Equal("Level 1", Play.the<TextMesh>("LevelTxt").text);
		Assert.True(GameObject.Find("greenBtn").collider2D.enabled);
		Assert.False(GameObject.Find("yellowBtn").collider2D.enabled);
		// At difficulty 1 the yellow button takes no clicks and the red one is drawn at 0.4 alpha.
		Assert.Equal(0.4f, Play.the<SpriteRenderer>("redBtn").color.a);

		Play.run("click greenBtn");
		Play.wait(2.5f);
		// The green button leads to the tutorial, not to Level1.
		Assert.Equal("Level1Tutorial", Play.scene);
	}

	[Fact]
	public void AHigherDifficultyThatProgressAllowsSkipsTheTutorial()
	{
		Play.start("LevelSelect");
		// The difficulty is written before the popup opens, so clicking L1BTN shows yellow as open
		// and red as closed.
		PlayerPrefs.SetInt("Level1Difficulty", 2);
		Play.wait(0.1f);
		Play.run("click L1BTN");
		Play.wait(1.1f);
		Assert.True(GameObject.Find("yellowBtn").collider2D.enabled);
		Assert.False(GameObject.Find("redBtn").collider2D.enabled);

		Play.run("click yellowBtn");
		Play.wait(2.5f);
		Assert.Equal("Level1", Play.scene);
		// Choosing yellow skips the tutorial and carries difficulty 2 into GameVars.
		Assert.Equal(2, GameVars.difficulty);
	}

	[Fact]
	public void ChopShopBrowsesAroundRefusesWhatThePlayerCannotAffordAndSellsWhatHeCan()
	{
		Play.start("ChopShop");
		// The balance is written after the load, and the shop shows it within the 0.5 s wait.
		PlayerPrefs.SetInt("TotalCoins", 55);
		Play.wait(0.5f);
		Assert.Equal("SolBot", Play.the<TextMesh>("Title").text);
		Assert.Equal("55", Play.the<TextMesh>("Balance").text);

		// Going back from SolBot shows Inversion, and three NextArrow clicks from there reach
		// ClownBot, priced at 60.
		Play.run("click PrevArrow");
		Play.wait(0.5f);
		Assert.Equal("Inversion", Play.the<TextMesh>("Title").text);
		Play.run("click NextArrow");
		Play.wait(0.5f);
		Play.run("click NextArrow");
		Play.wait(0.5f);
		Play.run("click NextArrow");
		Play.wait(0.5f);
		Assert.Equal("ClownBot", Play.the<TextMesh>("Title").text);
		Assert.Equal("60", Play.the<TextMesh>("Coins").text);

		Play.run("click EquipBtn");
		// At 60 against a balance of 55 the purchase is refused: the coins, the skin key and the
		// current skin all stay as they were.
		Assert.Equal(55, PlayerPrefs.GetInt("TotalCoins"));
		Assert.False(PlayerPrefs.HasKey("skinClownBot"));
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentSkin"));

		Play.run("click PrevArrow");
		Play.wait(0.5f);
		Play.run("click EquipBtn");
		// The skin before ClownBot costs 50, so 55 - 50 leaves 5, and it becomes CurrentSkin 2.
		Assert.Equal(5, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(2, PlayerPrefs.GetInt("CurrentSkin"));
		Assert.Equal("Purchased!", Play.the<TextMesh>("Coins").text);
		Assert.Equal("5", Play.the<TextMesh>("Balance").text);
	}

	[Fact]
	public void LevelCompleteSavesProgressAndItsNextButtonGoesToTheMap()
	{
		Play.start("LevelComplete");
		// Both values are set after the load and before the 0.1 s wait, so LevelComplete saves
		// level 2 with score 123.
		GameVars.currentLevel = 2;
		GameVars.levelTotalScore = 123;
		Play.wait(0.1f);
		Assert.Equal(2, PlayerPrefs.GetInt("LevelProgress"));
		// Finishing level 2 saves LevelProgress 2 but AnimationProgress 3.
		Assert.Equal(3, PlayerPrefs.GetInt("AnimationProgress"));
		Assert.Equal(123, PlayerPrefs.GetInt("Level2HighScore"));
		Assert.Equal(2, PlayerPrefs.GetInt("Level2Difficulty"));
		Assert.Equal("123", Play.the<TextMesh>("Total").text);

		Play.run("click NextBtn");
		Play.wait(1.3f);
		Assert.Equal("LevelSelect", Play.scene);
	}

	[Fact]
	public void OptionsResetProgressAndUnlockAllLevels()
	{
		Play.start("Options");
		// These prefs are written after the load, so the reset is seen clearing values that were
		// set.
		PlayerPrefs.SetInt("LevelProgress", 5);
		PlayerPrefs.SetInt("TotalCoins", 40);
		Play.wait(0.1f);
		Play.run("click ResetBtn");
		Play.wait(1.3f);
		Assert.Equal("LevelSelect", Play.scene);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelProgress"));
		Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));

		// Play.start clears PlayerPrefs again before the unlock is tried.
		Play.start("Options");
		Play.wait(0.1f);
		Play.run("click UnlockBtn");
		Play.wait(0.1f);
		Assert.Equal("LevelSelect", Play.scene);
		// Unlocking sets both progress keys to 10.
		Assert.Equal(10, PlayerPrefs.GetInt("LevelProgress"));
		Assert.Equal(10, PlayerPrefs.GetInt("AnimationProgress"));
	}

	[Fact]
	public void VideoScenePlaysTheChosenMovieAndReturnsToOptions()
	{
		Play.start("Options");
		Play.wait(0.1f);
		// With seeded progress, only the first video button takes clicks.
		Assert.False(GameObject.Find("VideoBtn2").collider2D.enabled);

		Play.run("click VideoBtn1");
		// The Video scene comes up after 2.5 s, its movie plays within 0.1 s, and 1.3 s later the
		// scene returns to Options.
		Play.wait(2.5f);
		Assert.Equal("Video", Play.scene);
		Play.wait(0.1f);
		Assert.True(Play.saw("movie played Level_1_OPEN.mp4"));
		Play.wait(1.3f);
		Assert.Equal("Options", Play.scene);
	}
}
