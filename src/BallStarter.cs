using UnityEngine;

public class BallStarter : MonoBehaviour {

	public HazzardCreator hazzardCreator;
	public SoundController soundController;

	/*____________________________________________________________________________Start round*/
	void Start () {
		// Spawning begins and the music starts raising the difficulty.
		hazzardCreator.gameStart = true;
		soundController.StartGameMusic();
	}
}
