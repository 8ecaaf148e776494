/*
 * Ends a round. GameOver stops spawning and the enrage effects, resets the panels and length,
 * stores a random ad flag and checks the score against the high score. It then waits and loads the
 * menu scene. A new high score adds a second to the wait, which gives its cheer and animation time
 * to play.
 */
using UnityEngine;
using System.Collections;

public class GameOverScript : MonoBehaviour {

	public HazzardCreator hazzardCreator;
	public BallStarter ballStarter;	
	public EnrageScript enrageScript;
	public PanelsWeb panelScript;
	public LengthUpScript lengthScript;
	public ParticleSystem enrageParticle;
	public SoundController soundController;
	public DifficultyScript difficulty;
	public HighScore highScoreScript;
	public ScoreKeeperScript scoreKeeper;
	public BannerHandler bannerScript;
	
	void Awake(){}
	
	void Update(){}
			
	void ClearScene()
	{
		GameObject[] hazzards = GameObject.FindGameObjectsWithTag("Hazzard");
		foreach(GameObject hazz in hazzards)
		{
			Destroy(hazz);
		}
	}

	/*____________________________________________________________________________Gameover do*/
	public void GameOver()
	{
		soundController.GameOverSound();
		// Clearing gameStart stops HazzardCreator from spawning more hazards on its next Update.
		hazzardCreator.gameStart = false;
		enrageParticle.Stop();
		enrageScript.Normalize();
		panelScript.reverse = false;
		lengthScript.Normalize();
		SetIntAd();
		
		if(highScoreScript.CheckScore(scoreKeeper.score))
		{
			Debug.Log("vay amk");
			StartCoroutine(ReturnToMenu(4f));
		}
		else
		{
			StartCoroutine(ReturnToMenu(3f));
		}
	}

	/*____________________________________________________________________________Return to menu*/
	IEnumerator ReturnToMenu(float exitTime)
	{	
		yield return new WaitForSeconds(exitTime);
		bannerScript.HideBanner();
		Application.LoadLevel("MenuScene");
	}
	
	/*____________________________________________________________________________Set ad to show*/
	private void SetIntAd()
	{
		// Stores 0, 1 or 2 under "showAd", because the upper bound of the int Random.Range is
		// exclusive.
		int showAd = Random.Range(0, 3);
		PlayerPrefs.SetInt("showAd", showAd);
	}
}
