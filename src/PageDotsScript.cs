using UnityEngine;

public class PageDotsScript : MonoBehaviour {

	public AnimationClip page1to2;
	public AnimationClip page2to1;

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Uses the legacy Animation component on this object, so one must be attached.
	/// </summary>
	public void Play1to2()
	{
		animation.clip = page1to2;
		animation.Play();	
	}
	
	public void Play2to1()
	{
		animation.clip = page2to1;
		animation.Play();	
	}
}
