/*
 * Starts the Heyzap ads SDK, then replaces six labels with Portuguese or Spanish
 * instruction-screen text, chosen by the system language name; any other language leaves the
 * scene's text in place. textos needs at least six entries, in the order of the assignments below,
 * or the indexing throws.
 */
using UnityEngine;
using UnityEngine.UI;

public class languagesHTP : MonoBehaviour {

	public Text[] textos;  

	void Start () {
		//Api Heyzap
		HeyzapAds.start ("YOUR_HEYZAP_PUBLISHER_ID"
		                 , HeyzapAds.FLAG_NO_OPTIONS);

		string Language = Application.systemLanguage.ToString(); 
		print (Language);

		//Add PT,ES language
		if (Language == "Portuguese") {

			textos[0].text="-TOQUE NA TELA PARA MOVER \n\n -ESQUIVE DOS INIMIGOS \n\n -COLETE AS BOLAS DE OURO \n\n -DIVIRTA-SE";

			textos[1].text="INIMIGO";

			textos[2].text="INIMIGO";

			textos[3].text="JOGADOR";

			textos[4].text="BOLA DE OURO";

			textos[5].text="VOLTAR";
		}

		if(Language=="Spanish"){

			textos[0].text="-TOQUE LA PANTALLA PARA MOVERTE \n\n -ESQUIVATE LOS ENEMIGOS \n\n -RECOJA BOLAS DE ORO \n\n -DIVIERTETE";

			textos[1].text="ENEMIGOS";

			textos[2].text="ENEMIGOS";

			textos[3].text="JUGADOR";

			textos[4].text="BOLA DE ORO";

			textos[5].text="VOLVER";
		}

	}

	void Update () {
		
	}
}
