/*
 * Plays classic rounds by stepping the engine clock, then checks spawning, difficulty, hazard
 * hits, score, sounds and the game-over return to the menu. Hazzards() collects every object
 * tagged Hazzard as its HazzardScript. Tests call it again after each step, because hazards appear
 * and vanish between frames. Tests that need a spawn point to know which hazard stands on it call
 * Scenes.Triggers() first. Crash() is called directly to stand for a hit.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests : EngineTest
{
	static HazzardScript[] Hazzards()
	{
		return GameObject.FindGameObjectsWithTag("Hazzard").Select(h => h.GetComponent<HazzardScript>()).ToArray();
	}

	[Fact]
	public void RoundStartsSpawningAndTheDifficultyRisesToSix()
	{
		Load("ClassicScene");
		// With playAmount set to 1, the first frame is expected to play only the BG sound.
		Find<SoundController>("SoundController").playAmount = 1;
		Host.Frame(0.1f);
		Assert.True(Find<HazzardCreator>("HazzardCreator").gameStart);
		Assert.Equal(new[] { "BG" }, AudioController.playing);
		DifficultyScript difficulty = Find<DifficultyScript>("Difficulty");
		Assert.Equal(0, difficulty.difficultyLevel);
		// The difficulty level reads 0 at start, 1 after one second and 6 after nine seconds.
		Host.Run(1);
		Assert.Equal(1, difficulty.difficultyLevel);
		Host.Run(8);
		Assert.Equal(6, difficulty.difficultyLevel);
	}

	[Fact]
	public void HazzardsSpawnOncePerSpawnRateAtASpawnPoint()
	{
		Load("ClassicScene");
		// The first hazard appears by 2.1 s with two lives, a blue sprite, and the position of a
		// SpawnPos object. A second one comes between 3.0 and 3.2 s.
		Host.Run(2.1f);
		HazzardScript first = Assert.Single(Hazzards());
		Assert.Equal(2, first.life);
		Assert.Equal("blue", first.sRenderer.sprite.name);
		Assert.Contains(GameObject.FindGameObjectsWithTag("SpawnPos"), s => s.transform.position.Equals(first.transform.position));
		Host.Run(0.9f);
		Assert.Single(Hazzards());
		Host.Run(0.2f);
		Assert.Equal(2, Hazzards().Length);
	}

	[Fact]
	public void NoSpawnBeforeTwoSecondsOrWhileTheGameIsNotStarted()
	{
		Load("ClassicScene");
		// Nothing spawns by 1.9 s. With gameStart cleared, nothing spawns in the next 5 s either.
		Host.Run(1.9f);
		Assert.Empty(Hazzards());
		Find<HazzardCreator>("HazzardCreator").gameStart = false;
		Host.Run(5);
		Assert.Empty(Hazzards());
	}

	[Fact]
	public void AnOccupiedSpawnPointIsSkippedUntilItsHazzardLeavesOrIsDestroyed()
	{
		Load("ClassicScene");
		// Disabling two spawn points leaves SpawnPos0 as the only one. Five seconds of play then
		// still yield a single hazard, because that point stays occupied.
		GameObject.Find("SpawnPos1").SetActive(false);
		GameObject.Find("SpawnPos2").SetActive(false);
		Host.Run(2.1f);
		Scenes.Triggers();
		Host.Run(3);
		HazzardScript first = Assert.Single(Hazzards());

		// Sending OnTriggerExit with the hazard's collider frees the point, and a second hazard
		// follows within a second.
		GameObject.Find("SpawnPos0").SendMessage("OnTriggerExit", first.GetComponent<Collider>());
		Host.Run(1);
		Assert.Equal(2, Hazzards().Length);
		Scenes.Triggers();
		// Crashing each hazard until it has no lives left destroys both and frees the point again,
		// so one new hazard appears.
		foreach(HazzardScript hazzard in Hazzards())
		{
			while(hazzard.life > 0) hazzard.Crash();
		}
		Host.Run(1);
		Assert.Single(Hazzards());
	}

	/// <summary>
	/// Each call reloads the scene, so hazards from the previous level do not carry over. It sets
	/// playAmount to 1000 and forces the difficulty level before 20 s of spawning.
	/// </summary>
	static void SpawnForTwentySecondsAtLevel(int level)
	{
		Load("ClassicScene");
		Find<SoundController>("SoundController").playAmount = 1000;
		Find<DifficultyScript>("Difficulty").difficultyLevel = level;
		Host.Run(20);
	}

	[Fact]
	public void LowLevelsGiveTwoHitHazzardsMiddleLevelsTwoOrThreeAndHighLevelsTwoOrFour()
	{
		// Level 1 gives only two-life hazards. Level 3 gives lives 2 and 3. Level 5 gives lives 2
		// and 4, with at least one green sprite.
		SpawnForTwentySecondsAtLevel(1);
		Assert.All(Hazzards(), h => Assert.Equal(2, h.life));

		SpawnForTwentySecondsAtLevel(3);
		Assert.Equal(new[] { 2, 3 }, Hazzards().Select(h => h.life).Distinct().OrderBy(l => l));

		SpawnForTwentySecondsAtLevel(5);
		Assert.Equal(new[] { 2, 4 }, Hazzards().Select(h => h.life).Distinct().OrderBy(l => l));
		Assert.Contains(Hazzards(), h => h.sRenderer.sprite.name == "green");
	}

	[Fact]
	public void BreakingAHazzardScoresAndFreesItsSpawnPoint()
	{
		Load("ClassicScene");
		Host.Run(2.1f);
		Scenes.Triggers();
		Host.Frame(0.1f);
		HazzardScript hazzard = Assert.Single(Hazzards());
		SpawnPositions spawn = GameObject.FindGameObjectsWithTag("SpawnPos").Select(s => s.GetComponent<SpawnPositions>())
			.Single(s => s.hazzard != null);
		// The first hit plays Crash after BG, drops life from 2 to 1 and shows the cracked sprite,
		// but scores nothing. The second hit scores 10 and spawns an FX object.
		hazzard.Crash();
		Assert.Equal("BG,Crash", string.Join(",", AudioController.playing));
		Assert.Equal(1, hazzard.life);
		Assert.Equal("cracked", hazzard.sRenderer.sprite.name);
		Assert.Equal("Score: 0", Text("ScoreLabel"));
		hazzard.Crash();
		Assert.Equal("Score: 10", Text("ScoreLabel"));
		Assert.NotNull(GameObject.FindGameObjectWithTag("FX"));
		// Destruction lands on the next frame, which also clears the spawn point's hazzard
		// reference.
		Host.Frame(0.1f);
		Assert.Empty(Hazzards());
		Assert.True(spawn.hazzard == null);
	}

	[Fact]
	public void AThreeHitHazzardGoesOrangeBlueCrackedGone()
	{
		Load("ClassicScene");
		Host.Run(2.2f);
		HazzardScript hazzard = Hazzards()[0];
		// SetSprite(3) makes a three-life hazard orange. Each hit steps it down to blue, then
		// cracked, and the third hit scores 10.
		hazzard.SetSprite(3);
		Assert.Equal("orange", hazzard.sRenderer.sprite.name);
		hazzard.Crash();
		Assert.Equal("blue", hazzard.sRenderer.sprite.name);
		hazzard.Crash();
		Assert.Equal("cracked", hazzard.sRenderer.sprite.name);
		Assert.Equal("Score: 0", Text("ScoreLabel"));
		hazzard.Crash();
		Assert.Equal("Score: 10", Text("ScoreLabel"));
		Host.Frame(0.1f);
		Assert.True(hazzard == null);
	}

	[Fact]
	public void GameOverStopsTheRoundAndReturnsToTheMenuAfterThreeSeconds()
	{
		Load("ClassicScene");
		Host.Run(2.1f);
		// Enrage, panel reversal and panel scale are set beforehand so the test can see that
		// GameOver resets them.
		Find<EnrageScript>("Enrage").enraged = true;
		Find<PanelsWeb>("Panels").reverse = true;
		Find<Transform>("Panels").localScale = new Vector3(2, 1, 1);
		Find<GameOverScript>("GameOver").GameOver();

		Assert.False(Find<HazzardCreator>("HazzardCreator").gameStart);
		Assert.Equal(new[] { "Fadeout", "BG01" }, AudioController.playing);
		Assert.True(Find<ParticleSystem>("EnrageParticle").isStopped);
		Assert.False(Find<EnrageScript>("Enrage").enraged);
		Assert.False(Find<PanelsWeb>("Panels").reverse);
		Assert.Equal(new Vector3(1, 1, 1), Find<Transform>("Panels").localScale);
		Assert.InRange(PlayerPrefs.GetInt("showAd"), 0, 2);
		Assert.True(PlayerPrefs.HasKey("showAd"));
		// No hazard spawns or is removed during the 2.9 s wait, and the scene only switches
		// between 2.9 and 3.1 s.
		int hazzards = Hazzards().Length;
		Host.Run(2.9f);
		Assert.Equal(hazzards, Hazzards().Length);
		Assert.Equal("ClassicScene", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("MenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void ANewHighScoreIsSavedCheeredAndReturnsAfterFourSeconds()
	{
		Load("ClassicScene");
		Host.Frame(0.1f);
		// With no saved record, a score of 30 at game over is saved, cheered and shown with
		// fireworks. The return to the menu then waits between 3.9 and 4.1 s.
		Find<ScoreKeeperScript>("ScoreKeeper").AddScore(30);
		Find<GameOverScript>("GameOver").GameOver();
		Assert.Equal(30, PlayerPrefs.GetInt("HighScore"));
		Assert.Contains("Cheer", AudioController.playing);
		Assert.True(Find<HighScoreText>("HighScoreText").animation.IsPlaying("newHighScore"));
		Assert.NotNull(GameObject.Find("FireWorks(Clone)"));
		Host.Run(3.9f);
		Assert.Equal("ClassicScene", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("MenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void ATieIsNoRecord()
	{
		PlayerPrefs.SetInt("HighScore", 30);
		Load("ClassicScene");
		Host.Frame(0.1f);
		Find<ScoreKeeperScript>("ScoreKeeper").AddScore(30);
		// CheckScore reports no record when the score equals the saved 30.
		Assert.False(Find<HighScore>("HighScore").CheckScore(30));
		Assert.DoesNotContain("Cheer", AudioController.playing);
		Assert.Null(GameObject.Find("FireWorks(Clone)"));
	}
}
