using UnityEngine;

///<summary>
///This script detects the user input (Swipe detection), determines the swipe direction and moves the objects in the scene.
///To do this, it uses a finite state machine to determine if the objects should be moving or not.
///</summary>
public class SwipeScript : MonoBehaviour {

	public float minSwipeDistY;
	public float minSwipeDistX;
	
	private Vector2 startPos;
	
	public Transform menu1;	
	public Transform menu2;	

	private Transform currentMenu;
	
	public LevelMenuAnim menu1Anim;
	public LevelMenuAnim menu2Anim;
	public SoonTextScript soon;
	public bool canPlay;
	public LevelController lvlController;
	
	public PageDotsScript dotsScript;
	
	void Start () {
		currentMenu = menu1;
	}
	
	public void SetCurrentMenu(Transform newMenu)
	{
		currentMenu = newMenu;
	}
	
	#region Update
	/// <summary>
	/// This function controls the movement of the objects (Move left, right).
	/// </summary>
	void Update () {
		//Detects touch event on screen for mobile
		if(Input.touchCount > 0)
		{
			//Touch counter
			Touch touch = Input.touches[0];
			
			//State machine for the swipe
			switch(touch.phase)
			{
				case TouchPhase.Began: 
					startPos = touch.position;
				break;
				
				case TouchPhase.Ended: 
					// Only horizontal distance counts; minSwipeDistY is not read here.
					float swipeDistX = (new Vector3(touch.position.x, 0, 0) - new Vector3(startPos.x, 0, 0)).magnitude;
				
					//Use this for horizontal scrolling
					if(swipeDistX > minSwipeDistX)
					{
						// Sign picks the direction; the distance check above has already ruled out
						// a zero length.
						float swipeValueX = Mathf.Sign(touch.position.x - startPos.x);
						if(swipeValueX > 0)//right swipe
						{
							// A right swipe only acts while menu2 is current and no game is
							// running.
							if(!lvlController.gameOn && currentMenu != null && currentMenu == menu2)
							{
								canPlay = true;
								dotsScript.Play2to1();
								menu2Anim.StopLeftToRight();
								
								// Hides the text that menu2 shows on entry.
								soon.Disappear();
							}
						}
						else if(swipeValueX < 0)//left swipe
						{
							// Compares by object name, whereas the right-swipe check compares the
							// Transform itself.
							if(!lvlController.gameOn && currentMenu != null && currentMenu.name == menu1.name)
							{
								dotsScript.Play1to2();
								canPlay = true;
								menu1Anim.StopAnim();
								
								soon.Appear();
							}
						}	
					}
				break;
			}
		}
	}
	#endregion	
}
