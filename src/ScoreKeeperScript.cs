/*
 * Holds the running score and shows it on a label. Awake starts it at zero, and each destroyed
 * hazard adds 10.
 */
using UnityEngine;

public class ScoreKeeperScript : MonoBehaviour {

	public UILabel scoreLable;
	public int score;

	// Use this for initialization
	void Awake()
	{
		// Runs in Awake, so the score is zero before any Start method reads it.
		ResetScore();	
	}
	void Update()
	{
	}
	
	/*____________________________________________________________________________Add to score*/
	public void AddScore(int newScore)
	{
		score += newScore;
		scoreLable.text = "Score: " + score;	 
	}
	
	/*____________________________________________________________________________reset score*/
	public void ResetScore()
	{
		score = 0;
		scoreLable.text = "Score: " + score;	
	}	
}
