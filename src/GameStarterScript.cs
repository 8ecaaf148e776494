using UnityEngine;

public class GameStarterScript : MonoBehaviour {

	public GameModeChooser modChooser;

	// Use this for initialization
	void Start () {
			
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown("escape"))
		{
			Application.Quit();
		}	
	}
	
	/*____________________________________________________________________________Start game*/
	public void StartGame()
	{
		// Saved before the scene load so the menu reopens in the mode that was played.
		modChooser.SaveLastMode();
		
		// Any mode other than classic loads the survival scene.
		if(modChooser.mode == GameModeChooser.GameMode.classic)
		{
			Application.LoadLevel("ClassicScene");
		}
		else
		{
			Application.LoadLevel("SurvivalScene");
		}	
	}	
}
