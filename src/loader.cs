/*
 * Menu actions play a click clip at 0.7 volume, then either load a scene by build index or quit;
 * Escape also quits.
 */
using UnityEngine;

public class loader : MonoBehaviour {

	public AudioClip otherClip; 
	private AudioSource audio;
	

	public void Start(){

		audio = GetComponent<AudioSource>();
	
		// Logs the stored high score, or 0 if none is saved.
		print(PlayerPrefs.GetInt("highscore"));
	}

	public void loadScene(int indexScene){		
		
		audio.PlayOneShot(otherClip, 0.7f);		
		
		Application.LoadLevel(indexScene);		
	}

	public void Sair(){

		audio.PlayOneShot(otherClip, 0.7f);	
		Application.Quit();
	}

	public void Update(){
		//Close app
		if (Input.GetKeyDown (KeyCode.Escape)) {			
			Application.Quit();
		}
	}
}
