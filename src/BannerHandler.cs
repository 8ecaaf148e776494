using UnityEngine;
using System.Collections;

public class BannerHandler : MonoBehaviour {

	public bool isInit = false;
	public GoogleMobileAdBanner banner;
	public int loadFailCount = 0;
	/// <summary>
	/// Failed loads in a row; back to 0 once a load succeeds.
	/// </summary>
	public int sequelCount = 0;

	/*____________________________________________________________________________Setup banner*/
	void Start () {
		if(!isInit)
		{
			GoogleMobileAd.Init();
			isInit = true;
		}
		banner = GoogleMobileAd.CreateAdBanner();
		banner.OnLoadedAction += OnBannerLoaded;
		banner.OnFailedLoadingAction += OnBannerLoadFailed;
		// GameOverScript rolls 0 to 2 and debug 0 to 1; only 1 shows the banner.
		banner.ShowOnLoad = PlayerPrefs.GetInt("showAd") == 1;
		banner.Load();
	}

	private void OnBannerLoaded()
	{
		sequelCount = 0;
	}

	private void OnBannerLoadFailed()
	{
		loadFailCount++;
		sequelCount++;
		StartCoroutine(LoadAgain());
	}

	/*____________________________________________________________________________Load again*/
	IEnumerator LoadAgain()
	{
		// Waits a frame, so a failing load does not call itself over and over.
		yield return null;
		banner.Load();
	}

	/*____________________________________________________________________________Hide banner*/
	public void HideBanner()
	{
		banner.Hide();
	}
}
