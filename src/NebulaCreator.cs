using UnityEngine;

public class NebulaCreator : MonoBehaviour {

	public Transform[] nebulas;
	public SettingsScript settings;
	private Transform lastNebula;
	
	// Use this for initialization
	void Start () {
		// Only these two scenes get a nebula at start; other scenes must call CreateNebula
		// themselves.
		if(Application.loadedLevelName == "SurvivalScene" || Application.loadedLevelName == "tutScene")
		{
			CreateNebula();
		}
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	public void CreateNebula()
	{
		// A nebula is only created at the high graphics setting that SettingsMenu saves.
		if(settings.settings == (int)SettingsMenu.SettingsState.hi)
		{
			// The integer overload of Random.Range excludes the upper bound, so the index stays
			// within the array.
			int rand = Random.Range(0, nebulas.Length);
			Instantiate(nebulas[rand], transform.position, transform.rotation);
		}	
	}	
}
