using UnityEngine;

public class HighScore : MonoBehaviour {
	
	public int highScore;
	
	public HighScoreText highScoreText;
	// Use this for initialization
	void Start () 
	{
		// Without a saved key the inspector value is the threshold to beat.
		if(PlayerPrefs.HasKey("HighScore"))
		{
			highScore = PlayerPrefs.GetInt("HighScore");
		}
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	/*____________________________________________________________________________Checking new high score*/
	public bool CheckScore(int newScore)
	{
		// A tie does not count as a new record.
		if(newScore > highScore)
		{
			highScore = newScore;
			AudioController.Play("Cheer");
			PlayerPrefs.SetInt("HighScore", highScore);

			highScoreText.PlayClip();
			return true;
		}
		return false;
	}	
}
