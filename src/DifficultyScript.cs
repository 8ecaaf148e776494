using UnityEngine;

public class DifficultyScript : MonoBehaviour {

	// 0 when a round begins; SoundController raises it once every playAmount seconds, up to 6.
	public int difficultyLevel = 0;

	/*____________________________________________________________________________Raise difficulty*/
	public void SetDifficulty()
	{
		difficultyLevel++;
	}
}
