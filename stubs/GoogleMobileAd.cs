// Stand-in for the GoogleMobileAd plug-in (the ad service). No ad network is reached: Init starts the
// service at once and a banner loads as soon as it is asked to. A load fails only while a test has set
// failLoads; nothing else sets it.
using System;

public static class GoogleMobileAd
{
	public static bool IsInited { get; private set; }
	public static bool failLoads;

	public static void Init()
	{
		IsInited = true;
	}

	public static GoogleMobileAdBanner CreateAdBanner()
	{
		return new GoogleMobileAdBanner();
	}

	internal static void Reset()
	{
		IsInited = false;
		failLoads = false;
	}
}

public class GoogleMobileAdBanner
{
	public bool IsLoaded { get; private set; }
	public bool ShowOnLoad { get; set; }
	public bool IsOnScreen { get; private set; }
	public event Action OnLoadedAction;
	public event Action OnFailedLoadingAction;

	public void Load()
	{
		IsLoaded = !GoogleMobileAd.failLoads;
		if(!IsLoaded)
		{
			OnFailedLoadingAction?.Invoke();
			return;
		}
		if(ShowOnLoad) Show();
		OnLoadedAction?.Invoke();
	}

	public void Show()
	{
		IsOnScreen = IsLoaded;
	}

	public void Hide()
	{
		IsOnScreen = false;
	}
}
