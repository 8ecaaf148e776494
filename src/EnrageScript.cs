/*
 * Keeps the enraged flag; Normalize sets it back to false.
 */
using UnityEngine;

public class EnrageScript : MonoBehaviour {

	public bool enraged = false;

	/*____________________________________________________________________________Back to normal*/
	public void Normalize()
	{
		enraged = false;
	}
}
