/*
 * Steps the tutorial scene through its stages: the welcome text, holding the right and then the
 * left rotate button, a ball appearing, and two rounds of hazards to break. It ends on the
 * congratulations text. OpenTutorial must run first, because it loads the scene and stores the
 * InstructorScript that the helpers read. Timing comes from the instructor, so most waits use
 * RunUntil, which steps 0.1 s frames and fails after 30 s by default.
 */
using UnityEngine;
using Xunit;

public class TutorialTests : EngineTest
{
	InstructorScript instructor;

	void OpenTutorial()
	{
		Load("tutScene");
		Host.Frame(0.1f);
		instructor = Find<InstructorScript>("Instructor");
	}

	/// <summary>
	/// Presses, then runs the clock; callers follow with buttonClick, which acts as the release.
	/// </summary>
	static void Hold(System.Action press, float seconds)
	{
		press();
		Host.Run(seconds);
	}

	void PassHolds()
	{
		// The right button must be held for 2.1 s and released before the left button appears, and
		// by then the right button is hidden.
		RunUntil(() => instructor.rightButton.activeSelf);
		Hold(instructor.RightPressButtonBoolTrue, 2.1f);
		instructor.buttonClick();
		RunUntil(() => instructor.leftButton.activeSelf);
		Assert.False(instructor.rightButton.activeSelf);
		Hold(instructor.LeftPressButtonBoolTrue, 2.1f);
		instructor.buttonClick();
	}

	static void BreakAll()
	{
		// One frame is stepped first, then each hazard is crashed until it has no lives left.
		Host.Frame(0.1f);
		foreach(GameObject hazzard in GameObject.FindGameObjectsWithTag("Hazzard"))
		{
			HazzardScript script = hazzard.GetComponent<HazzardScript>();
			while(script.life > 0) script.Crash();
		}
	}

	[Fact]
	public void TheWholeTutorialRunsToTheEnd()
	{
		OpenTutorial();
		Assert.Equal("w", instructor.lable.text);
		RunUntil(() => instructor.lable.text == "Welcome to the ping tutorial");
		PassHolds();
		RunUntil(() => GameObject.FindGameObjectWithTag("Ball") != null);
		Assert.True(instructor.ballTaskStart);
		RunUntil(() => GameObject.FindGameObjectWithTag("Hazzard") != null);
		Assert.True(instructor.ballTaskBool);
		Assert.NotNull(GameObject.FindGameObjectWithTag("Ball"));
		BreakAll();
		// Breaking the first hazard brings two more. Breaking those ends the tutorial, with three
		// hazards at 10 points each giving "Score: 30".
		RunUntil(() => GameObject.FindGameObjectsWithTag("Hazzard").Length == 2);
		Assert.True(instructor.firstHazzardBool);
		BreakAll();
		RunUntil(() => instructor.lable.text == "congratulations! you have completed the tutorial");
		Assert.True(instructor.lastTaskBool);
		Assert.Equal("Score: 30", Text("ScoreLabel"));
	}

	[Fact]
	public void AHoldReleasedEarlyDoesNotPassAndTheNextPressCountsAfresh()
	{
		OpenTutorial();
		RunUntil(() => instructor.rightButton.activeSelf);
		// A 1.5 s hold followed by a release does not pass. The next press starts its own timer:
		// it is still unpassed after 1.5 s, then passes with a cheer once 2.1 s have gone by.
		Hold(instructor.RightPressButtonBoolTrue, 1.5f);
		instructor.buttonClick();
		Hold(instructor.RightPressButtonBoolTrue, 1.5f);
		Assert.True(instructor.rightPressBool);
		Assert.DoesNotContain("Cheer", AudioController.playing);
		Host.Run(0.6f);
		Assert.False(instructor.rightPressBool);
		Assert.Contains("Cheer", AudioController.playing);
	}

	[Fact]
	public void HoldingARotateButtonInPlayDoesNotRestartTheStep()
	{
		OpenTutorial();
		PassHolds();
		RunUntil(() => GameObject.FindGameObjectWithTag("Ball") != null);
		// A full hold during the ball step leaves that step running, with exactly one ball.
		Hold(instructor.RightPressButtonBoolTrue, 2.1f);
		instructor.buttonClick();
		Assert.True(instructor.ballTaskStart);
		RunUntil(() => GameObject.FindGameObjectWithTag("Hazzard") != null);
		Assert.Single(GameObject.FindGameObjectsWithTag("Ball"));
	}

	[Fact]
	public void ALostBallInAHazzardStepBringsTryAgainAndTheHazzardAgain()
	{
		OpenTutorial();
		PassHolds();
		// Reaching a hazard step takes longer than the default 30 s limit.
		RunUntil(() => GameObject.FindGameObjectWithTag("Hazzard") != null, 40);
		// With the ball destroyed and TryAgainText started by hand, the step is expected to
		// restart: the retry text, a new ball and two hazards, with firstHazzardBool cleared.
		Object.Destroy(GameObject.FindGameObjectWithTag("Ball"));
		instructor.StartCoroutine(instructor.TryAgainText());
		RunUntil(() => instructor.lable.text == "please try again");
		RunUntil(() => GameObject.FindGameObjectWithTag("Ball") != null);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Hazzard").Length);
		Assert.False(instructor.firstHazzardBool);
	}

	[Fact]
	public void EscapeLoadsTheMenu()
	{
		OpenTutorial();
		// A frame with the escape key held returns to the menu.
		Host.Frame(0.1f, "escape");
		Assert.Equal("MenuScene", Application.loadedLevelName);
	}
}
