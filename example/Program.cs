using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the host's part for one round: the menu, the mode button and Start, hazards that spawn and are
/// broken as the ball would break them, the ball lost, and the menu again with the new high score.
/// </summary>
public static class Program
{
	static string Text(string labelName)
	{
		return GameObject.Find(labelName).GetComponent<UILabel>().text;
	}

	public static void Main()
	{
		Scenes.Register();
		Application.LoadLevel("MenuScene");
		Host.Frame(0.1f);
		Console.WriteLine("scene: " + Application.loadedLevelName + ", " + Text("ModeLabel") + ", " + Text("HighScoreLabel"));

		GameObject.Find("GameModeChooser").GetComponent<GameModeChooser>().ChangeMode();
		Console.WriteLine("mode button: " + Text("ModeLabel"));
		GameObject.Find("GameStarter").GetComponent<GameStarterScript>().StartGame();
		Console.WriteLine("start: scene " + Application.loadedLevelName);

		for(int round = 0; round < 4; round++)
		{
			for(int frame = 0; frame < 20; frame++)
			{
				Host.Frame(0.1f);
				Scenes.Triggers();
			}
			GameObject[] hazzards = GameObject.FindGameObjectsWithTag("Hazzard");
			Console.WriteLine("t=" + Time.time.ToString("0.0") + "s: " + hazzards.Length + " hazard(s) on screen, lives "
				+ string.Join(" ", hazzards.Select(h => h.GetComponent<HazzardScript>().life)));
			Host.Frame(0.1f);
			foreach(HazzardScript hazzard in hazzards.Select(h => h.GetComponent<HazzardScript>()))
			{
				while(hazzard.life > 0)
				{
					hazzard.Crash();
				}
			}
			Host.Frame(0.1f);
			Console.WriteLine("  ball breaks them: " + Text("ScoreLabel"));
		}

		GameObject.Find("GameOver").GetComponent<GameOverScript>().GameOver();
		Console.WriteLine("ball lost: game over, sounds " + string.Join(", ", AudioController.playing));
		Host.Run(5);
		Console.WriteLine("scene: " + Application.loadedLevelName + ", " + Text("ModeLabel") + ", " + Text("HighScoreLabel"));
	}
}
