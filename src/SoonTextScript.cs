using UnityEngine;

public class SoonTextScript : MonoBehaviour {

	public AnimationClip appearClip;
	public AnimationClip disAppearClip;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Needs a legacy Animation component, and assigning the clip first makes Play run that clip.
	/// </summary>
	public void Appear()
	{
		this.animation.clip = appearClip;
		this.animation.Play();
	}
	
	public void Disappear()
	{
		this.animation.clip = disAppearClip;
		this.animation.Play();
	}	
}
