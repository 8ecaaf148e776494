/*
 * Checks the banner ad across scenes: whether a classic round shows it, how failed loads are
 * counted, how the test scenes' button swaps scenes and hides it, and what the debug label prints.
 * Each test loads a scene and steps one 0.1 s frame before looking up BannerHandler. After every
 * scene change the handler is found again, because the new scene brings its own banner.
 */
using UnityEngine;
using Xunit;

public class BannerTests : EngineTest
{
	[Fact]
	public void BannerShowsWhenTheRollSaysSoAndIsHiddenOnTheWayToTheMenu()
	{
		// With showAd saved as 0 the banner stays off screen; the same scene with showAd 1 shows
		// it.
		PlayerPrefs.SetInt("showAd", 0);
		Load("ClassicScene");
		Host.Frame(0.1f);
		Assert.False(Find<BannerHandler>("BannerHandler").banner.IsOnScreen);

		PlayerPrefs.SetInt("showAd", 1);
		Load("ClassicScene");
		Host.Frame(0.1f);
		GoogleMobileAdBanner banner = Find<BannerHandler>("BannerHandler").banner;
		Assert.True(banner.IsOnScreen);
		Find<GameOverScript>("GameOver").GameOver();
		// 3.1 s is just past the three-second return to the menu after game over.
		Host.Run(3.1f);
		Assert.Equal("MenuScene", Application.loadedLevelName);
		Assert.False(banner.IsOnScreen);
	}

	[Fact]
	public void FailedLoadsCountAndALoadEndsTheRun()
	{
		// The static failLoads flag makes every load fail; after two 0.1 s frames both counters
		// are expected to read 2.
		GoogleMobileAd.failLoads = true;
		Load("test1");
		Host.Frame(0.1f);
		BannerHandler handler = Find<BannerHandler>("BannerHandler");
		Host.Frame(0.1f);
		Assert.Equal(2, handler.loadFailCount);
		Assert.Equal(2, handler.sequelCount);
		// Once loads succeed, one more frame loads the banner, leaves the fail count at 2 and
		// resets the sequel count to 0.
		GoogleMobileAd.failLoads = false;
		Host.Frame(0.1f);
		Assert.True(handler.banner.IsLoaded);
		Assert.Equal(2, handler.loadFailCount);
		Assert.Equal(0, handler.sequelCount);
	}

	[Fact]
	public void TestScenesToggleAndTheShowButtonShowsTheBanner()
	{
		Load("test1");
		Host.Frame(0.1f);
		Find<button>("Button").ShowBannerButton();
		GoogleMobileAdBanner banner = Find<BannerHandler>("BannerHandler").banner;
		Assert.True(banner.IsOnScreen);
		Find<button>("Button").Button();
		// The scene name changes as soon as Button() returns, with no frame stepped.
		Assert.Equal("test2", Application.loadedLevelName);
		Host.Frame(0.1f);
		GoogleMobileAdBanner second = Find<BannerHandler>("BannerHandler").banner;
		second.Show();
		Find<button>("Button").Button();
		Assert.Equal("test1", Application.loadedLevelName);
		Assert.False(second.IsOnScreen);
	}

	[Fact]
	public void DebugLabelPrintsTheBannerState()
	{
		Load("test1");
		Host.Frame(0.1f);
		string text = Text("DebugLabel");
		// The label lists one field per line, separated by newline characters.
		Assert.StartsWith("Is Init = True\nIs Banner Loaded = True\n", text);
		Assert.Contains("Load Fail Count = 0\nSequel Count = 0\n", text);
	}
}
