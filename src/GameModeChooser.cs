/*
 * Keeps the menu's choice between classic and survival play, shows it on a label and stores it in
 * PlayerPrefs under "LastMode" so Awake can restore it the next time the menu loads.
 */
using UnityEngine;

public class GameModeChooser : MonoBehaviour {

	public enum GameMode
	{
		classic,
		survival
	};
	
	public GameMode mode;
	public GameMode lastMode;
	public UILabel lable;
	
	void Awake()
	{	
		// Without a saved key, mode keeps its Inspector value and the label text is left as it is.
		if(PlayerPrefs.HasKey("LastMode"))
		{
			LoadLastMode();
		}	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/*____________________________________________________________________________Set Mode*/
	public void ChangeMode()
	{
		if(mode == GameMode.classic)
		{
			mode = GameMode.survival;
			lable.text = "Game Mode: Survival";
		}
		else
		{
			mode = GameMode.classic;
			lable.text = "Game Mode: Classic";
		}	
	}
	
	private void SetMode()
	{
		if(mode == GameMode.classic)
		{
			lable.text = "Game Mode: Classic";
		}
		else
		{
			lable.text = "Game Mode: Survival";
		}
	}
	
	/*__________________________________________________Save and load GameMode*/
	public void SaveLastMode()
	{
		lastMode = mode;	
		PlayerPrefs.SetInt("LastMode", (int)lastMode);
	}
	
	private void LoadLastMode()
	{
		mode = (GameMode)PlayerPrefs.GetInt("LastMode");
		SetMode();	
	}	
}
