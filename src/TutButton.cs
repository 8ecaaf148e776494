using UnityEngine;

public class TutButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/*____________Transition*/
	public void LoadTut()
	{
		// The scene name must match a scene included in the build.
		Application.LoadLevel("tutScene");
	}
}
