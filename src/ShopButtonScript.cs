using UnityEngine;
using System.Collections;

public class ShopButtonScript : MonoBehaviour {

	public string shopURL;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/*____________________________________________________________________________On click do (go to shop)*/
	IEnumerator GoToURL()
	{
		WWW shopSite = new WWW(shopURL);
		yield return shopSite;
		
	}
	
	/// <summary>
	/// Opens the address in the platform browser; GoToURL is never started from here.
	/// </summary>
	public void OnButtonClick()
	{
		Application.OpenURL(shopURL);
	}
}
