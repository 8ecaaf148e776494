using UnityEngine;

public class LevelMenuAnim : MonoBehaviour {

	public SwipeScript swipeScript;
	/// <summary>
	/// The page that shows once this page's animation stops.
	/// </summary>
	public Transform nextMenu;
	public AnimationClip leftToRight;

	/*____________________________________________________________________________Stop animations*/
	public void StopAnim()
	{
		animation.Stop();
		swipeScript.SetCurrentMenu(nextMenu);
	}

	public void StopLeftToRight()
	{
		animation.Stop(leftToRight.name);
		swipeScript.SetCurrentMenu(nextMenu);
	}
}
