using UnityEngine;

public class SpawnPositions : MonoBehaviour {

	public Transform hazzard;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Remembers the last hazard inside this trigger so HazzardCreator skips an occupied spawn
	/// point.
	/// </summary>
	void OnTriggerStay(Collider coll)
	{
		if(coll.tag == "Hazzard")
		{
			hazzard = coll.transform;
		}
	}
	
	/// <summary>
	/// Clears the slot when a hazard leaves; one hazard leaving clears it even if another is still
	/// inside.
	/// </summary>
	void OnTriggerExit(Collider coll)
	{
		if(coll.tag == "Hazzard")
		{
			hazzard = null;
		}		
	}	
}
