using UnityEngine;

public class enemy : MonoBehaviour {

	public float speed = 1; 


	// Use this for initialization
	void Start () {		
	}
	
	// Update is called once per frame
	void Update () {		
		GameObject Player = GameObject.Find("player");
		player novo = Player.GetComponent<player>();
		// Speed grows with score: score 0 gives speed 2, score 4 gives speed 5.
		speed=novo.score+1;		
		if (speed < 2)
			speed++;
		transform.Translate(transform.right * speed * Time.deltaTime);
	}
}
