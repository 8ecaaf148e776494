using UnityEngine;

public class HighScoreText : MonoBehaviour {

	public AnimationClip clip;
	public Transform fireWorks;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}		
	
	public void PlayClip()
	{
		animation.clip = clip;
		animation.Play();		
		CreateFireWorks();
	}
	
	/// <summary>
	/// Spawns at the world origin.
	/// </summary>
	public void CreateFireWorks()
	{
		Instantiate(fireWorks, Vector3.zero, Quaternion.identity);
	}
}
