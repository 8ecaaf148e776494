using UnityEngine;

public class MenuHighScore : MonoBehaviour {

	// Use this for initialization
	
	public UILabel lable;
	private int highScore;
	void Start () 
	{
		LoadHighScore();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	private void LoadHighScore()
	{
		// Without a saved key the label keeps whatever text it already has.
		if(PlayerPrefs.HasKey("HighScore"))
		{
			highScore = PlayerPrefs.GetInt("HighScore");
			lable.text = "High Score " + highScore.ToString();
		}	
	}	
}
