/*
 * Moves the coin to a random integer x and z at its current height, and destroys it after four
 * seconds.
 */
using UnityEngine;

public class coin : MonoBehaviour {

	void Start () {
		float y = transform.position.y;

		transform.position = new Vector3 (Random.Range(9,-9), y, Random.Range(9,-9));
		Destroy (gameObject,4);
	}
	
}
