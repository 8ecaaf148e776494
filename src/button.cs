/*
 * Switches between the scenes test1 and test2 and hides the banner when going to test1. It also
 * shows the banner on request and quits on escape.
 */
using UnityEngine;

public class button : MonoBehaviour {

	public BannerHandler bannerScript;

	void Start () {}
	
	void Update() 
	{
		
		if(Input.GetKeyDown("escape"))
		{
			Application.Quit();	
		}
	}
	
	public void Button()
	{
		if(Application.loadedLevelName == "test1")
		{	
			Application.LoadLevel("test2");
		}
		else
		{
			Application.LoadLevel("test1");
			bannerScript.HideBanner();
		}		
	}
	
	public void ShowBannerButton()
	{
		bannerScript.banner.Show();
	}
}
