using UnityEngine;

public class TutBallCreator : MonoBehaviour {

	public Transform ball;
	public InstructorScript instructor;
	/// <summary>
	/// How long the ball must stay in play for the ball step to pass.
	/// </summary>
	public float ballTaskDuration;

	/*____________________________________________________________________________Ball task*/
	public void CreateBallForBallTask()
	{
		CreateBall();
		instructor.ballTaskStart = true;
		instructor.ballTaskTime = Time.time + ballTaskDuration;
	}

	/*____________________________________________________________________________Create ball*/
	public void CreateBall()
	{
		Instantiate(ball, transform.position, transform.rotation);
	}
}
