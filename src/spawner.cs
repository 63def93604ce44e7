/*
 * Spawns one prefab at this object's position and rotation, then reschedules itself with Invoke,
 * so each spawn sets the delay before the next; Start spawns the first one at once. Types 0 and 1
 * shorten the delay as the player's score rises; any other type spawns Enemy[2] every 5 seconds.
 */
using UnityEngine;

public class spawner : MonoBehaviour {
	public int spawnerType;    
	private float spawnTime=3;
	public GameObject[] Enemy;	


	void spawna(){
		
		GameObject Player = GameObject.Find("player");
		player novo = Player.GetComponent<player>();		

		GameObject spawnableObject;
		if (spawnerType == 0) {
			
			spawnableObject = Enemy [0];

			//Spawn Rate
			if(novo.score<6){
				// A score of 0 to 5 gives 3 seconds, and each further five points cut 0.5 seconds:
				// a score of 12 gives 2 seconds, and above 25 it is 0.5 seconds.
				spawnTime = 3;
			}else if(novo.score<11 && novo.score>5){
				spawnTime = 2.5f;
			}else if(novo.score<16 && novo.score>10){
				spawnTime = 2;
			}else if(novo.score<21 && novo.score>15){
				spawnTime = 1.5f;
			}else if(novo.score<26 && novo.score>20){
				spawnTime = 1f;
			}else if(novo.score>25){
				spawnTime = 0.5f;
			}		
			//Vertical Spawner

		} else if (spawnerType == 1) {			

			spawnableObject = Enemy [1];		

			//Spawn Rate
			if(novo.score<6){
				spawnTime = 3;
			}else if(novo.score<11 && novo.score>5){
				spawnTime = 2.5f;
			}else if(novo.score<16 && novo.score>10){
				spawnTime = 2;
			}else if(novo.score<21 && novo.score>15){
				spawnTime = 1.5f;
			}else if(novo.score<26 && novo.score>20){
				spawnTime = 1f;
			}else if(novo.score>25){
				spawnTime = 0.5f;
			}
		} else{

			spawnableObject = Enemy [2];		
			
			//Spawn Rate
			spawnTime = 5;
		}

		Instantiate (spawnableObject, transform.position, transform.rotation);		
		Invoke("spawna",spawnTime);			
	}

	void Start () {		
		spawna ();		
	}	
}
