/*
 * While gameStart is true, spawns a hazard at most once every spawnRate seconds. The spawn point
 * is a random object tagged "SpawnPos" whose trigger reports no hazard present. The
 * DifficultyScript level chooses how many hits the new hazard takes. HazzardScript then shows the
 * sprite that matches that count.
 */
using UnityEngine;

public class HazzardCreator : MonoBehaviour {

	public GameObject[] spawnPos;
	public Transform hazzard;
	/// <summary>
	/// Time.time must pass this value before the first spawn. Each later attempt moves it to the
	/// current time plus spawnRate.
	/// </summary>
	private float nextSpawn = 2.0f;
	public float spawnRate;
	public bool gameStart = false;
	
	public DifficultyScript difficulty;

	/*____________________________________________________________________________Setup Game*/	
	void Start()
	{
		spawnPos = GameObject.FindGameObjectsWithTag("SpawnPos");
	}
	
	/*____________________________________________________________________________Start yt */
	void Update() 
	{
		if(gameStart)
		{
			SpawnHazzard();
		}
	}
	
	/*____________________________________________________________________________Spawn hazzard*/
	private void SpawnHazzard()
	{
		if(Time.time > nextSpawn)
		{
			nextSpawn = Time.time + spawnRate;

			int rand = Random.Range(0, spawnPos.Length);
			GameObject sPos = spawnPos[rand];
			SpawnPositions sP = sPos.GetComponent<SpawnPositions>();
				
			// If the chosen point already holds a hazard, nothing spawns this time, but the timer
			// has already restarted, so the next try waits a full spawnRate.
			if(sP.hazzard == null)
			{
				HazzardChooser(sPos.transform.position, sPos.transform.rotation);
			}
		}		
	}
	
	private void HazzardChooser(Vector3 pos, Quaternion rot)
	{		
		switch(difficulty.difficultyLevel)
		{
			// Levels 0 and 1 spawn only two-hit hazards. Levels 2 to 6 also give tougher ones
			// through ChooseHazzard.
			case 0:
				CreateHazzard(2, pos, rot);
			break;
			
			case 1:
				CreateHazzard(2, pos, rot);
			break;
			
			case 2: ChooseHazzard(pos, rot);
			break;

			case 3: ChooseHazzard(pos, rot);
			break;
			
			case 4: ChooseHazzard(pos, rot);
			break;
			
			case 5: ChooseHazzard(pos, rot);
			break;
			
			case 6: ChooseHazzard(pos, rot);
			break;			
		}
	}
	
	private void CreateHazzard(int newLife, Vector3 pos, Quaternion rot)
	{
		Transform haz = Instantiate(hazzard, pos, rot) as Transform;
		HazzardScript hazScript = haz.GetComponent<HazzardScript>();
		hazScript.SetSprite(newLife);
	}
	
	private void ChooseHazzard(Vector3 pos, Quaternion rot)
	{
		// Gives a value from 0 to 4. Below level 5, values under 3 give a two-hit hazard (3 in 5)
		// and the rest give a three-hit one; from level 5 on, the rest give a four-hit one.
		int rand = Random.Range(0, 5);
		
		if(difficulty.difficultyLevel < 5)
		{
			if(rand < 3)
			{CreateHazzard(2, pos, rot);}
			else
			{CreateHazzard(3, pos, rot);}
		}
		else if(difficulty.difficultyLevel > 4)
		{
			if(rand < 3)
			{CreateHazzard(2, pos, rot);}
			else
			{CreateHazzard(4, pos, rot);}
		}
	}
}
