/*
 * Normalize restores the scale read at Start, so calling it before Start sets a zero scale.
 */
using UnityEngine;

public class LengthUpScript : MonoBehaviour {

	private Vector3 startScale;

	void Start () {
		startScale = transform.localScale;
	}

	/*____________________________________________________________________________Back to normal*/
	public void Normalize()
	{
		transform.localScale = startScale;
	}
}
