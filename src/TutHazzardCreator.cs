/*
 * Spawns tutorial hazards from the hazzard template, each given SetSprite(2): one at this object's
 * place, or one at each entry of positions. It then adds a ball and sets the instructor's flag for
 * that step.
 */
using UnityEngine;

public class TutHazzardCreator : MonoBehaviour {

	public Transform hazzard;
	public Transform[] positions;
	public TutBallCreator ballCreator;
	public InstructorScript instructor;

	/*____________________________________________________________________________First hazzard task*/
	public void CreateHazzard()
	{
		SpawnHazzard(transform);
		ballCreator.CreateBall();
		instructor.firstHazzardStart = true;
	}

	/*____________________________________________________________________________Last task*/
	public void CreateMultipleHazzards()
	{
		foreach(Transform pos in positions)
		{
			SpawnHazzard(pos);
		}
		ballCreator.CreateBall();
		instructor.lastTaskStart = true;
	}

	private void SpawnHazzard(Transform pos)
	{
		// Instantiate of a Transform returns the copy's Transform, so GetComponent reaches the
		// copied HazzardScript.
		Transform haz = Instantiate(hazzard, pos.position, pos.rotation) as Transform;
		haz.GetComponent<HazzardScript>().SetSprite(2);
	}
}
