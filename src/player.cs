/*
 * Moves the player by axis input through a CharacterController and toward tapped or clicked
 * points, and handles collisions with enemies and coins. A tap sets endPoint and flag, which
 * Update then follows at the starting height until the player arrives. Enemy contact destroys the
 * enemy, puts the player back at the start, costs a life and pauses tap movement for timeMove
 * seconds through Invoke. Once life reaches zero, the score is saved as the high score if it is
 * larger, and scene 2 loads. enemy, lifeBar and spawner read score and life from this component.
 */
using UnityEngine;
using UnityEngine.UI;

public class player : MonoBehaviour {

	public AudioClip[] otherClip; 
	private AudioSource audio;

	public Animation currentAnimation;

	public float duration = 50.0f;
	
	bool flag=false;
	Vector3 endPoint;
	float yAxis;

	//Lifes
	public int life=5;	

	//Score
	public Text points;
	public int score=0;

	//moveJoystick:
	private float timeMove=1;
	bool playerCanMove = true;
	public float speed = 5.0F;
	public float jumpSpeed = 8.0F;

	//animationFacePlayer
	Quaternion _lookRotation;

	private Vector3 moveDirection = Vector3.zero;

	// Use this for initialization
	void Start () {

		transform.position = new Vector3 (0, -1, 0);	
		
		// Every tap target is flattened to this height, so tap movement changes only x and z.
		yAxis=gameObject.transform.position.y;			
		audio = GetComponent<AudioSource>();
		currentAnimation.Play ("IDLE");

	}
	
	// Update is called once per frame
	void Update () {				

		//Move With Joystick		
		CharacterController controller = GetComponent<CharacterController>();		
		
		// Player movement		
		moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));		
		moveDirection = transform.TransformDirection(moveDirection);		
		moveDirection *= speed;		
		
		// Move the controller		
		controller.Move(moveDirection * Time.deltaTime);

		//Move with touch
		RaycastHit hit;		
		// Operator precedence makes this test (touch began) or (mouse pressed).
		if (Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Began || Input.GetMouseButtonDown (0)) {

			Vector3 pointerPosition = Input.touchCount > 0 ? (Vector3)Input.GetTouch (0).position : Input.mousePosition;
			Ray ray = Camera.main.ScreenPointToRay (pointerPosition);

			if (Physics.Raycast (ray, out hit)) {
				flag = true;
				endPoint = hit.point;
				endPoint.y = yAxis;					
			}			
		}
		
		if (flag) {			
			// Arrival means the player stands on the target.
			if (gameObject.transform.position != endPoint) {

				//Move player
				if (playerCanMove) {
					transform.position = Vector3.MoveTowards (transform.position, endPoint, Time.deltaTime * speed);								
					currentAnimation.Play ("WALKING");	
				}

				transform.LookAt(endPoint);
        	}else if(flag){		
				// Vector3 == compares approximately, so once MoveTowards lands on endPoint the
				// walk ends here and IDLE plays.
				if(gameObject.transform.position == endPoint){
					flag=false;
					currentAnimation.Play ("IDLE");	
				}
			}
		}
				
		if(life<=0){
			StoreHighscore(score);
			Application.LoadLevel (2);
		}
	}

	void StoreHighscore(int newHighscore){
		int oldHighscore = PlayerPrefs.GetInt ("highscore",0);

		if (newHighscore > oldHighscore)
			PlayerPrefs.SetInt ("highscore", newHighscore);

	}
	
	void OnTriggerEnter(Collider collision){		
		
		if (collision.gameObject.tag == "enemy") {
			
			Destroy (collision.gameObject);			
			transform.position=new Vector3(0,-1,0);
			// Setting endPoint to the new position makes the next Update end any walk in progress.
			endPoint=transform.position;
			life--;
			audio.PlayOneShot(otherClip[1], 0.7f);			
			//Move joystick
			playerCanMove = false;
			// Turns tap movement back on after timeMove seconds, which is 1 by default.
			Invoke ("AlteraCanMove", timeMove);
		}
		
		if(collision.gameObject.tag=="coins"){
			
			Destroy(collision.gameObject);
			score++;

			//Language
			string Language = Application.systemLanguage.ToString(); 			

			//Add PT,ES language
			if(Language=="Portuguese"){
				// As in languagesGame: every language but Portuguese and Spanish gets the English prefix.
				points.text="PONTOS: "+score;			
			}else if(Language=="Spanish"){
				points.text="PUNTOS: "+score;
			}else{
				points.text="SCORE: "+score;			
			}		
			audio.PlayOneShot (otherClip[0], 0.7f);			
		}
	}

	//Allow movement again
	void AlteraCanMove () {
		playerCanMove = true;
	}
}
