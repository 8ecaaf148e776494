using UnityEngine;

public class LevelController : MonoBehaviour {

	// While true, SwipeScript ignores swipes.
	public bool gameOn = false;
}
