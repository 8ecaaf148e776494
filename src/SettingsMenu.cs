/*
 * Toggles the graphics setting between low and high. Start reads the saved value. Each click flips
 * the state and starts a coroutine. The coroutine shows the new setting, plays the animation,
 * saves it through SettingsScript and brings back the cog icon after two seconds.
 */
using UnityEngine;
using System.Collections;

public class SettingsMenu : MonoBehaviour {

	public enum SettingsState
	{
		low,
		hi
	}
	
	public SettingsState settingsState;
	
	public UILabel hiLowText;
	public UITexture cogTexture;
	public UILabel dynamicText;
	
	public SettingsScript settingsScript;
	
	private bool change = false;
	
	// Use this for initialization
	void Start () {

		// With no saved "Settings" key, GetInt returns 0, which casts to low.
		settingsState = (SettingsState)PlayerPrefs.GetInt("Settings");
		SetSettings();

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SetSettings()
	{
		switch(settingsState)
		{
			case SettingsState.hi:
				StartCoroutine(SettingsIconHI());
		break;
		
		case SettingsState.low:
				StartCoroutine(SettingsIconLOW());
		break;
		}
	}
	
	IEnumerator SettingsIconHI()
	{
		cogTexture.enabled = false;
		hiLowText.text = "HI";
		dynamicText.text = "graphics set to high";
		animation.Play();
		// NebulaCreator checks for this value.
		settingsScript.SaveSettings((int)SettingsState.hi);

		yield return new WaitForSeconds(2f);
		
		// Clearing the text lets the cog texture show again in its place.
		hiLowText.text = string.Empty;
		cogTexture.enabled = true;
		TurnChangeFalse();
	}
	
	IEnumerator SettingsIconLOW()
	{
		cogTexture.enabled = false;
		hiLowText.text = "LOW";
		dynamicText.text = "graphics set to low";
		animation.Play();
		settingsScript.SaveSettings((int)SettingsState.low);

		yield return new WaitForSeconds(2f);
		
		hiLowText.text = string.Empty;
		cogTexture.enabled = true;
		TurnChangeFalse();
	}
	
	public void ButtonClick()
	{
		// The change flag makes the button ignore clicks until the running icon coroutine clears
		// it two seconds later.
		if(!change)
		{
			change = true;
			if(settingsState == SettingsState.hi)
			{
				settingsState = SettingsState.low;
				SetSettings();
			}
			else if(settingsState == SettingsState.low)
			{
				settingsState = SettingsState.hi;
				SetSettings();
			}
		}
	}
	
	/// <summary>
	/// Each icon coroutine calls this once the cog is back, so the next click toggles again.
	/// </summary>
	public void TurnChangeFalse()
	{
		change = false;
	}	
}
