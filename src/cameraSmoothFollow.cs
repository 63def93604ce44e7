/*
 * Eases the camera each frame toward a point 15 units above and 4 units behind the target, and
 * loads scene 0 when Escape is pressed.
 */
using UnityEngine;

public class cameraSmoothFollow : MonoBehaviour {

	public Transform target;
	public float smooth = 5;
	float height=15;

	void Start(){
		Screen.orientation=ScreenOrientation.LandscapeLeft;
	}

	void Update () {
		Vector3 moveCamTo = new Vector3 (target.position.x, target.position.y + height, target.position.z - 4);		

		transform.position = Vector3.Lerp(transform.position,moveCamTo,Time.deltaTime*smooth);

		//Back to first scene
		if (Input.GetKeyDown (KeyCode.Escape)) {			
			Application.LoadLevel(0);
		}
	}
}
