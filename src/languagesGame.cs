/*
 * Sets the first label's score prefix to Portuguese or Spanish from the system language name; any
 * other language keeps the scene's text.
 */
using UnityEngine;
using UnityEngine.UI;

public class languagesGame : MonoBehaviour {

	public Text[] textos;  

	void Start () {

		string Language = Application.systemLanguage.ToString(); 

		//Add PT,ES language
		if(Language=="Portuguese"){
			textos[0].text="PONTOS: ";			
		}
		if(Language=="Spanish"){			
			textos[0].text="PUNTOS: ";			
		}

	}

	void Update () {
		
	}
}
