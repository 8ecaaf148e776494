/*
 * Plays the game music and raises the difficulty over time. StartGameMusic plays the background
 * track and calls SetDifficulty after each of six waits of playAmount seconds. GameOverSound stops
 * all audio and that coroutine, then plays a fade-out and the menu track.
 */
using UnityEngine;
using System.Collections;

public class SoundController : MonoBehaviour {
	
	public float playAmount;
	private float nextSong;
	public string playingSong;
	public BallStarter ballStarter;
	public HazzardCreator hazzardCreator;
	public DifficultyScript difficulty;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/*____________________________________________________________________________Start game music*/
	public void StartGameMusic()
	{
		StartCoroutine(BackGround());
	}
	
	/*____________________________________________________________________________GameOver Music*/
	public void GameOverSound()
	{
		AudioController.StopAll();
		// Stopping the coroutines cancels any SetDifficulty steps still waiting, so the difficulty
		// stops rising after game over.
		StopAllCoroutines();
		AudioController.Play("Fadeout");
		
		PlayMenu();
	}
	
	/*_________________________________________________________________________________Play menu Sound*/
	public void PlayMenu()
	{
		AudioController.Play("BG01");	
	}
	
	/*___________________Change Background Music._______________________________________________________________________*/
	IEnumerator BackGround()
	{
		AudioController.Play("BG");			
		// With a playAmount of 30, the difficulty rises at 30, 60, 90, 120, 150 and 180 seconds
		// and then stays the same.
		yield return new WaitForSeconds(playAmount);
		difficulty.SetDifficulty();
		
		yield return new WaitForSeconds(playAmount);
		difficulty.SetDifficulty();
		
		yield return new WaitForSeconds(playAmount);
		difficulty.SetDifficulty();
		
		yield return new WaitForSeconds(playAmount);
		difficulty.SetDifficulty();
		
		yield return new WaitForSeconds(playAmount);
		difficulty.SetDifficulty();

		yield return new WaitForSeconds(playAmount);
		difficulty.SetDifficulty();		
	}
}
