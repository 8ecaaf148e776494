/*
 * Holds only the reverse flag, false until another script sets it.
 */
using UnityEngine;

public class PanelsWeb : MonoBehaviour {

	public bool reverse = false;
}
