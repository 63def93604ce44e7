/*
 * Logs the system language name, then replaces the first label with Portuguese or Spanish text
 * when the language matches; others keep the scene text.
 */
using UnityEngine;
using UnityEngine.UI;

public class languagesHS : MonoBehaviour {

	public Text[] textos;  

	void Start () {

		string Language = Application.systemLanguage.ToString(); 
		print (Language);

		//Add PT,ES language
		if(Language=="Portuguese"){
			textos[0].text="VOLTAR";			
		}
		if(Language=="Spanish"){			
			textos[0].text="VOLVER";			
		}

	}

	void Update () {
		
	}
}
