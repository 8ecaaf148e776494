/*
 * Host.Load runs the builder registered under a scene's name, so Register must come before the
 * first Application.LoadLevel; a name with no builder loads an empty scene. Builders make scene
 * objects with Make and wire their fields at once. Host holds Awake back until a builder returns,
 * so every script sees its wiring by Awake. Program calls Triggers after each Host.Frame.
 */
using UnityEngine;

/// <summary>
/// The host's part in place of the scene files: builds the objects each scene holds, wires their
/// fields as the scene does, and delivers the physics triggers that the engine would.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// Both play modes share Game, and both ad test scenes share AdTest.
		Host.Register("MenuScene", Menu);
		Host.Register("ClassicScene", Game);
		Host.Register("SurvivalScene", Game);
		Host.Register("tutScene", Tutorial);
		Host.Register("test1", AdTest);
		Host.Register("test2", AdTest);
	}

	/// <summary>
	/// Within a builder, Awake for T waits until the builder ends, so fields set after Make are in
	/// place by then.
	/// </summary>
	static T Make<T>(string name, string tag = "Untagged") where T : Component, new()
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		return go.AddComponent<T>();
	}

	static UILabel Label(string name, string text = "")
	{
		UILabel label = Make<UILabel>(name);
		label.text = text;
		return label;
	}

	/// <summary>
	/// A template outside the scene: Find and tag searches skip it and its scripts never run. Only
	/// copies made by Instantiate, which keep its tag, join the scene.
	/// </summary>
	static Transform Prefab(string name, string tag = "Untagged")
	{
		GameObject go = Host.Prefab(name);
		go.tag = tag;
		return go.transform;
	}

	static AnimationClip Clip(string name)
	{
		return new AnimationClip { name = name };
	}

	static Animation Animated(Component part)
	{
		return part.gameObject.AddComponent<Animation>();
	}

	static void Menu()
	{
		GameModeChooser chooser = Make<GameModeChooser>("GameModeChooser");
		chooser.lable = Label("ModeLabel", "Game Mode: Classic");
		Make<GameStarterScript>("GameStarter").modChooser = chooser;
		Make<MenuHighScore>("MenuHighScore").lable = Label("HighScoreLabel", "High Score");

		SettingsMenu settings = Make<SettingsMenu>("SettingsButton");
		Animated(settings);
		settings.hiLowText = Label("HiLowText");
		settings.cogTexture = Make<UITexture>("Cog");
		settings.dynamicText = Label("DynamicText");
		settings.settingsScript = Make<SettingsScript>("Settings");

		SwipeScript swipe = Make<SwipeScript>("Swipe");
		swipe.minSwipeDistX = 100;
		swipe.lvlController = Make<LevelController>("LevelController");
		swipe.menu1Anim = Make<LevelMenuAnim>("Menu1");
		swipe.menu2Anim = Make<LevelMenuAnim>("Menu2");
		swipe.menu1 = swipe.menu1Anim.transform;
		swipe.menu2 = swipe.menu2Anim.transform;
		// Each page starts its own leftToRight clip, and Animation here never finishes a clip. It
		// stays playing until StopAnim or StopLeftToRight, which then pass the other page, set as
		// nextMenu below, to SetCurrentMenu.
		foreach(LevelMenuAnim page in new[] { swipe.menu1Anim, swipe.menu2Anim })
		{
			page.swipeScript = swipe;
			page.leftToRight = Clip(page.name + "LeftToRight");
			Animated(page).clip = page.leftToRight;
			page.animation.Play();
		}
		swipe.menu1Anim.nextMenu = swipe.menu2;
		swipe.menu2Anim.nextMenu = swipe.menu1;
		swipe.dotsScript = Make<PageDotsScript>("PageDots");
		swipe.dotsScript.page1to2 = Clip("page1to2");
		swipe.dotsScript.page2to1 = Clip("page2to1");
		Animated(swipe.dotsScript);
		swipe.soon = Make<SoonTextScript>("SoonText");
		swipe.soon.appearClip = Clip("appear");
		swipe.soon.disAppearClip = Clip("disappear");
		Animated(swipe.soon);

		Make<ShopButtonScript>("ShopButton").shopURL = "https://shop.example/";
		Make<TutButton>("TutButton");
	}

	static void Game()
	{
		ScoreKeeperScript scoreKeeper = Make<ScoreKeeperScript>("ScoreKeeper");
		scoreKeeper.scoreLable = Label("ScoreLabel");
		DifficultyScript difficulty = Make<DifficultyScript>("Difficulty");

		for(int i = 0; i < 3; i++)
		{
			// Three points at y 3 with x of -2, 0 and 2 (i = 0 gives 0 * 2 - 2 = -2). Triggers
			// fires only for a hazard standing exactly on one of them.
			Make<SpawnPositions>("SpawnPos" + i, "SpawnPos").transform.position = new Vector3(i * 2 - 2, 3, 0);
		}
		HazzardCreator creator = Make<HazzardCreator>("HazzardCreator");
		creator.hazzard = Hazzard();
		creator.spawnRate = 1;
		creator.difficulty = difficulty;

		SoundController sound = Make<SoundController>("SoundController");
		// Under the rule noted on DifficultyScript, 20 means one level every 20 seconds.
		sound.playAmount = 20;
		sound.hazzardCreator = creator;
		sound.difficulty = difficulty;
		BallStarter starter = Make<BallStarter>("BallStarter");
		starter.hazzardCreator = creator;
		starter.soundController = sound;
		sound.ballStarter = starter;

		ParticleSystem enrageParticle = Make<ParticleSystem>("EnrageParticle");
		enrageParticle.gameObject.AddComponent<Renderer>();
		enrageParticle.gameObject.AddComponent<ParticleLayerScript>().order = 2;
		PanelsWeb panels = Make<PanelsWeb>("Panels");
		HighScore highScore = Make<HighScore>("HighScore");
		highScore.highScoreText = Make<HighScoreText>("HighScoreText");
		highScore.highScoreText.clip = Clip("newHighScore");
		highScore.highScoreText.fireWorks = Prefab("FireWorks");
		Animated(highScore.highScoreText);

		GameOverScript gameOver = Make<GameOverScript>("GameOver");
		gameOver.hazzardCreator = creator;
		gameOver.ballStarter = starter;
		gameOver.enrageScript = Make<EnrageScript>("Enrage");
		gameOver.panelScript = panels;
		// Sits on the Panels object, so its Normalize puts back the Panels scale taken at its
		// Start.
		gameOver.lengthScript = panels.gameObject.AddComponent<LengthUpScript>();
		gameOver.enrageParticle = enrageParticle;
		gameOver.soundController = sound;
		gameOver.difficulty = difficulty;
		gameOver.highScoreScript = highScore;
		gameOver.scoreKeeper = scoreKeeper;
		gameOver.bannerScript = Make<BannerHandler>("BannerHandler");
		Nebula();
	}

	static Transform Hazzard()
	{
		// Tagged Hazzard so that its copies, which keep the tag, are what FindGameObjectsWithTag
		// and Triggers find; the template itself never is.
		Transform prefab = Prefab("Hazzard", "Hazzard");
		prefab.gameObject.AddComponent<Collider>();
		HazzardScript hazzard = prefab.gameObject.AddComponent<HazzardScript>();
		// Instantiate points each copy's sRenderer at that copy's own SpriteRenderer, while the
		// sprites, bonuses and destroyFX stay shared among copies.
		hazzard.sRenderer = prefab.gameObject.AddComponent<SpriteRenderer>();
		hazzard.blue = new Sprite { name = "blue" };
		hazzard.orange = new Sprite { name = "orange" };
		hazzard.cracked = new Sprite { name = "cracked" };
		hazzard.green = new Sprite { name = "green" };
		hazzard.bonus = new[] { Prefab("EnrageBonus", "Bonus"), Prefab("LengthBonus", "Bonus") };
		hazzard.destroyFX = Prefab("DestroyFX", "FX");
		return prefab;
	}

	static void Nebula()
	{
		NebulaCreator nebula = Make<NebulaCreator>("NebulaCreator");
		nebula.nebulas = new[] { Prefab("Nebula1", "Nebula"), Prefab("Nebula2", "Nebula") };
		nebula.settings = Make<SettingsScript>("Settings");
	}

	static void Tutorial()
	{
		Make<ScoreKeeperScript>("ScoreKeeper").scoreLable = Label("ScoreLabel");
		InstructorScript instructor = Make<InstructorScript>("Instructor");
		instructor.lable = Label("InstructorLabel");
		instructor.leftButton = new GameObject("LeftButton");
		instructor.rightButton = new GameObject("RightButton");
		instructor.leftButton.SetActive(false);
		instructor.rightButton.SetActive(false);

		TutBallCreator balls = Make<TutBallCreator>("TutBallCreator");
		balls.ball = Prefab("Ball", "Ball");
		balls.instructor = instructor;
		// TutBallCreator ends the ball step at Time.time plus these 5 seconds.
		balls.ballTaskDuration = 5;
		TutHazzardCreator hazzards = Make<TutHazzardCreator>("TutHazzardCreator");
		hazzards.hazzard = Hazzard();
		// Neither position is set, so both tutorial hazards spawn at the origin.
		hazzards.positions = new[] { new GameObject("TutPos0").transform, new GameObject("TutPos1").transform };
		hazzards.ballCreator = balls;
		hazzards.instructor = instructor;
		instructor.ballCreator = balls;
		instructor.hazzardCreator = hazzards;
		Nebula();
	}

	static void AdTest()
	{
		BannerHandler banner = Make<BannerHandler>("BannerHandler");
		Make<button>("Button").bannerScript = banner;
		debug debugLabel = Make<debug>("Debug");
		debugLabel.banner = banner;
		debugLabel.lable = Label("DebugLabel");
	}

	/// <summary>
	/// What the engine's physics would send: OnTriggerStay to each spawn point that a hazard stands on.
	/// </summary>
	public static void Triggers()
	{
		// Both searches skip inactive objects and those already destroyed. An object passed to
		// Destroy this frame still counts until the frame ends.
		foreach(GameObject hazzard in GameObject.FindGameObjectsWithTag("Hazzard"))
		{
			foreach(GameObject spawn in GameObject.FindGameObjectsWithTag("SpawnPos"))
			{
				// Vector3 has no Equals of its own, so this compares the three floats exactly: a
				// hazard at (0, 3, 0) matches SpawnPos1, and one at (0, 2.9, 0) matches none.
				if(spawn.transform.position.Equals(hazzard.transform.position))
				{
					// Each script on the spawn object that has a one-parameter OnTriggerStay gets
					// the hazard's Collider.
					spawn.SendMessage("OnTriggerStay", hazzard.GetComponent<Collider>());
				}
			}
		}
	}
}
