using UnityEngine;

public class despawner : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Only objects tagged enemy are removed here; everything else passes through.
	/// </summary>
	void OnTriggerEnter(Collider collision){		
		if (collision.gameObject.tag == "enemy") {
			Destroy (collision.gameObject);
		}			
	}
}
