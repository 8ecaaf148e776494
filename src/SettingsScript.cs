/*
 * Holds the graphics setting as an int. Awake loads it from PlayerPrefs "Settings", so
 * NebulaCreator can read it in Start. SaveSettings writes it back.
 */
using UnityEngine;

public class SettingsScript : MonoBehaviour {

	public int settings;
	
	// Use this for initialization
	void Awake()
	{
		LoadSettings();	
	}
	
	void Update()
	{
	}
		
	/*____________________________________________________________________________Save  and load settings*/
	public void SetSettingsValue(int newValue)
	{
		settings = newValue;
	}
	
	public void SaveSettings(int newValue)
	{
		SetSettingsValue(newValue);
		PlayerPrefs.SetInt("Settings", settings);
	}
	
	private void LoadSettings()
	{
		if(PlayerPrefs.HasKey("Settings"))
		{
			settings = PlayerPrefs.GetInt("Settings");	
		}
	}
		
}
