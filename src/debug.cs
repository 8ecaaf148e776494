/*
 * At start, saves a random 0 or 1 as "showAd". Once GoogleMobileAd reports that it is initialised,
 * writes the banner's state and counters to a label every frame.
 */
using UnityEngine;

public class debug : MonoBehaviour 
{
	public BannerHandler banner;
	public UILabel lable;
	public int showAd;
		
	void Start()
	{
		showAd = Random.Range(0, 2);
		PlayerPrefs.SetInt("showAd", showAd);
	}
	
	void Update()
	{
		if(GoogleMobileAd.IsInited)
			LableText();
	}
	
	private void LableText()
	{
		if(banner.banner != null)
		{	
		lable.text =	"Is Init = " + banner.isInit + "\n" +
					"Is Banner Loaded = " + banner.banner.IsLoaded + "\n" +
					"Show banner on load = " + banner.banner.ShowOnLoad +  "\n" +
					"Is Banner Shown = " + banner.banner.IsOnScreen + "\n" +
					"Load Fail Count = " + banner.loadFailCount + "\n" +
					"Sequel Count = " + banner.sequelCount + "\n";
		}
	}
}
