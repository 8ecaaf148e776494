/*
 * Drives the menu scene, and a few helpers used in the game scenes, through the public methods
 * their buttons call. It then checks labels, saved PlayerPrefs keys, and the scene or URL the
 * Application records. The mode chooser and the game starter share the chosen mode, so a started
 * game reopens the menu in that mode. The Settings key written by the settings button is read
 * again when scenes load. Swipes reach the menu as a Began touch and an Ended touch, in two
 * frames, through the Swipe helper.
 */
using UnityEngine;
using Xunit;

public class MenuTests : EngineTest
{
	[Fact]
	public void ModeButtonTogglesAndTheMenuReopensInTheModePlayed()
	{
		Load("MenuScene");
		Host.Frame(0.1f);
		GameModeChooser chooser = Find<GameModeChooser>("GameModeChooser");
		chooser.ChangeMode();
		Assert.Equal("Game Mode: Survival", Text("ModeLabel"));
		chooser.ChangeMode();
		Assert.Equal("Game Mode: Classic", Text("ModeLabel"));
		// A third toggle leaves Survival selected, so StartGame loads the survival round and the
		// reloaded menu shows Survival without a frame being stepped.
		chooser.ChangeMode();

		Find<GameStarterScript>("GameStarter").StartGame();
		Load("MenuScene");
		Assert.Equal("Game Mode: Survival", Text("ModeLabel"));
		Assert.Equal(GameModeChooser.GameMode.survival, Find<GameModeChooser>("GameModeChooser").mode);
	}

	[Fact]
	public void StartLoadsTheSceneOfTheModeAndEscapeQuits()
	{
		Load("MenuScene");
		Find<GameStarterScript>("GameStarter").StartGame();
		Assert.Equal("ClassicScene", Application.loadedLevelName);

		Load("MenuScene");
		Find<GameModeChooser>("GameModeChooser").ChangeMode();
		Find<GameStarterScript>("GameStarter").StartGame();
		Assert.Equal("SurvivalScene", Application.loadedLevelName);

		Load("MenuScene");
		Host.Frame(0.1f);
		// Quitting is only asked once a frame runs with the escape key held.
		Assert.False(Application.quitAsked);
		Host.Frame(0.1f, "escape");
		Assert.True(Application.quitAsked);
	}

	[Fact]
	public void MenuShowsTheSavedHighScoreAndKeepsItsTextWithoutOne()
	{
		Load("MenuScene");
		Host.Frame(0.1f);
		// With no HighScore key the label keeps its plain text; with 70 saved it reads "High Score
		// 70".
		Assert.Equal("High Score", Text("HighScoreLabel"));

		PlayerPrefs.SetInt("HighScore", 70);
		Load("MenuScene");
		Host.Frame(0.1f);
		Assert.Equal("High Score 70", Text("HighScoreLabel"));
	}

	[Fact]
	public void SettingsButtonTogglesHiLowHidesTheCogAndSaves()
	{
		Load("MenuScene");
		Host.Frame(0.1f);
		SettingsMenu menu = Find<SettingsMenu>("SettingsButton");
		Assert.Equal("LOW", menu.hiLowText.text);
		Assert.Equal(0, PlayerPrefs.GetInt("Settings"));
		Host.Run(2);

		menu.ButtonClick();
		Assert.Equal("HI", menu.hiLowText.text);
		Assert.Equal("graphics set to high", menu.dynamicText.text);
		Assert.Equal(1, PlayerPrefs.GetInt("Settings"));
		// After a click the cog is hidden for between 1.9 and 2.1 s, and the HI/LOW text is
		// cleared when it returns.
		Host.Run(1.9f);
		Assert.False(menu.cogTexture.enabled);
		Host.Run(0.2f);
		Assert.True(menu.cogTexture.enabled);
		Assert.Equal(string.Empty, menu.hiLowText.text);

		menu.ButtonClick();
		Assert.Equal("LOW", menu.hiLowText.text);
		Assert.Equal(0, PlayerPrefs.GetInt("Settings"));

		PlayerPrefs.SetInt("Settings", 1);
		Load("MenuScene");
		Host.Frame(0.1f);
		// A Settings value of 1 saved before loading is read into SettingsScript and shown as HI.
		Assert.Equal(1, Find<SettingsScript>("Settings").settings);
		Assert.Equal("HI", Text("HiLowText"));
	}

	[Fact]
	public void SettingsClickWhileTheIconAnimatesIsIgnored()
	{
		Load("MenuScene");
		Host.Run(2.5f);
		SettingsMenu menu = Find<SettingsMenu>("SettingsButton");
		// The second click comes 1 s into the cog's 2 s hidden spell, so it is dropped: the state
		// stays hi and the saved value stays 1.
		menu.ButtonClick();
		Host.Run(1);
		menu.ButtonClick();
		Assert.Equal(SettingsMenu.SettingsState.hi, menu.settingsState);
		Assert.Equal(1, PlayerPrefs.GetInt("Settings"));
	}

	[Fact]
	public void NebulaIsMadeInSurvivalOnHighOnly()
	{
		// The nebula object is expected only in the survival scene and only with Settings 1.
		PlayerPrefs.SetInt("Settings", 1);
		Load("ClassicScene");
		Host.Frame(0.1f);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Nebula"));
		Load("SurvivalScene");
		Host.Frame(0.1f);
		Assert.Single(GameObject.FindGameObjectsWithTag("Nebula"));

		PlayerPrefs.SetInt("Settings", 0);
		Load("SurvivalScene");
		Host.Frame(0.1f);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Nebula"));
	}

	/// <summary>
	/// Sends a touch that begins at fromX and ends at toX, both at y 0, each in its own 0.1 s
	/// frame.
	/// </summary>
	static void Swipe(float fromX, float toX)
	{
		Host.Frame(0.1f, null, new Touch { phase = TouchPhase.Began, position = new Vector2(fromX, 0) });
		Host.Frame(0.1f, null, new Touch { phase = TouchPhase.Ended, position = new Vector2(toX, 0) });
	}

	[Fact]
	public void LongSwipesTurnThePages()
	{
		Load("MenuScene");
		Host.Frame(0.1f);
		SwipeScript swipe = Find<SwipeScript>("Swipe");
		// A 300-pixel leftward swipe turns page 1 to page 2: the dots animate, the first menu's
		// animation stops and the "soon" object appears.
		Swipe(400, 100);
		Assert.True(swipe.dotsScript.animation.IsPlaying("page1to2"));
		Assert.False(swipe.menu1Anim.animation.isPlaying);
		Assert.True(swipe.soon.animation.IsPlaying("appear"));

		// This is still the state left by the first swipe; the rightward swipe that follows
		// reverses each animation.
		Assert.True(swipe.menu2Anim.animation.IsPlaying("Menu2LeftToRight"));
		Swipe(100, 400);
		Assert.True(swipe.dotsScript.animation.IsPlaying("page2to1"));
		Assert.False(swipe.menu2Anim.animation.isPlaying);
		Assert.True(swipe.soon.animation.IsPlaying("disappear"));
	}

	[Fact]
	public void ShortSwipesSwipesDuringAGameAndLeftSwipesOnPage2DoNothing()
	{
		Load("MenuScene");
		Host.Frame(0.1f);
		SwipeScript swipe = Find<SwipeScript>("Swipe");
		// A 50-pixel swipe is too short to turn the page.
		Swipe(400, 350);
		Assert.False(swipe.dotsScript.animation.isPlaying);
		// While lvlController.gameOn is true, even a long swipe is ignored.
		swipe.lvlController.gameOn = true;
		Swipe(400, 100);
		Assert.False(swipe.dotsScript.animation.isPlaying);

		swipe.lvlController.gameOn = false;
		Swipe(400, 100);
		// The animations are stopped by hand, so any animation from the next leftward swipe on
		// page 2 would show as playing.
		swipe.dotsScript.animation.Stop();
		swipe.soon.animation.Stop();
		Swipe(400, 100);
		Assert.False(swipe.dotsScript.animation.isPlaying);
		Assert.False(swipe.soon.animation.isPlaying);
	}

	[Fact]
	public void ShopButtonOpensTheShop()
	{
		Load("MenuScene");
		ShopButtonScript shop = Find<ShopButtonScript>("ShopButton");
		shop.OnButtonClick();
		// Application.openedURL records the URL that was passed to it.
		Assert.Equal(shop.shopURL, Application.openedURL);
	}

	[Fact]
	public void TutButtonLoadsTheTutorial()
	{
		Load("MenuScene");
		Find<TutButton>("TutButton").LoadTut();
		Assert.Equal("tutScene", Application.loadedLevelName);
	}

	[Fact]
	public void SpriteAnimShowsTheCellForTheTime()
	{
		// A SpriteAnim on a bare object with default fields; after 0.55 s the offset is expected
		// at (0.25, 0.75) and each cell at a quarter of the texture in both directions.
		SpriteAnim anim = new GameObject("Sheet").AddComponent<SpriteAnim>();
		anim.gameObject.AddComponent<Renderer>();
		Host.Frame(0.55f);
		Assert.Equal(new Vector2(0.25f, 0.75f), anim.renderer.material.GetTextureOffset("_MainTex"));
		Assert.Equal(new Vector2(0.25f, 0.25f), anim.renderer.material.GetTextureScale("_MainTex"));
		// Eight cells in row 1, one 0.1 s frame later, give offset (0.5, 0.25).
		anim.totalCells = 8;
		anim.rowNumber = 1;
		Host.Frame(0.1f);
		Assert.Equal(new Vector2(0.5f, 0.25f), anim.renderer.material.GetTextureOffset("_MainTex"));
	}

	[Fact]
	public void ParticleLayerIsSetAtStart()
	{
		Load("ClassicScene");
		Host.Frame(0.1f);
		// The EnrageParticle renderer takes the "Layer" sorting layer and order 2 in its first
		// frame.
		Renderer layer = Find<Renderer>("EnrageParticle");
		Assert.Equal("Layer", layer.sortingLayerName);
		Assert.Equal(2, layer.sortingOrder);
	}
}
