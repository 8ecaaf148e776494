/*
 * Holds a hazard's remaining hits. SetSprite stores the count and shows its sprite, and Crash
 * removes one hit. When no hits are left, it adds 10 points, may drop a random bonus, spawns a
 * destroy effect and removes itself.
 */
using UnityEngine;

public class HazzardScript : MonoBehaviour 
{
	public int life;
	
	public Transform[] bonus;
	public Transform destroyFX;
	
	public Sprite blue, orange, cracked, green;
	
	private ScoreKeeperScript scoreKeeper;
	public SpriteRenderer sRenderer;

	private Transform thisTransform;
	
	void Start()
	{
		thisTransform = transform;	
		// Crash uses this to award points, so a root object named ScoreKeeper must exist in the
		// scene.
		scoreKeeper = GameObject.Find("/ScoreKeeper").GetComponent<ScoreKeeperScript>();
	}
	
	void Update()
	{
	}
	
	/*____________________Set sprite according to life */
	public void SetSprite(int newLlife)
	{	
		life = newLlife;
		
		// A count outside 1 to 4, such as 0 after the last hit, keeps the current sprite.
		switch(life)
		{
			case 1: 
				sRenderer.sprite = cracked;
			break;

			case 2: 
				sRenderer.sprite = blue;
			break;

			case 3: 
				sRenderer.sprite = orange;
			break;			

			case 4: 
				sRenderer.sprite = green;
			break;			
		}
	}
	
	/*____________________Took collision*/
	public void Crash()
	{
		AudioController.Play("Crash");
		life--;
		SetSprite(life);
		
		if(life <= 0)
		{
			scoreKeeper.AddScore(10);
			int rand = Random.Range(0, 3); //One in three chance to spawn a bonus.
			if(rand == 1)
			{
				Transform bon = bonus[Random.Range(0, bonus.Length)];
				Instantiate(bon, thisTransform.position, thisTransform.rotation);
			}	
			Instantiate(destroyFX, thisTransform.position, thisTransform.rotation);
			Destroy(gameObject);
		}
	}
}
