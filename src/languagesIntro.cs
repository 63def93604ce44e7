/*
 * Starts the Heyzap ads SDK, shows an interstitial and a bottom banner, then relabels four menu
 * labels in Portuguese or Spanish when the system language name matches.
 */
using UnityEngine;
using UnityEngine.UI;

public class languagesIntro : MonoBehaviour {

	public Text[] textos;  
		
	void Start () {		
		//Api Heyzap		
		HeyzapAds.start ("YOUR_HEYZAP_PUBLISHER_ID"
		                 , HeyzapAds.FLAG_NO_OPTIONS);
		//Ads
		HZInterstitialAd.show ("default");
		HZBannerAd.show (HZBannerAd.POSITION_BOTTOM);		

		string Language = Application.systemLanguage.ToString(); 	
		print (Language);
		
		//Add PT,ES language
		if (Language == "Portuguese") {
			
			// Indexes 0 to 3 must exist in textos, or this assignment throws.
			textos[0].text="JOGAR";			
			
			textos[1].text="INSTRUÇÕES";
			
			textos[2].text="RECORDE";
			
			textos[3].text="SAIR";
		}
		
		if(Language=="Spanish"){				
			
			textos[0].text="JUGAR";			
			
			textos[1].text="INSTRUCCIONES";
			
			textos[2].text="MEJOR PUNTUACIÓN";

			textos[3].text="SALIR";
		}
	}

	void Update () {
		
	}
}
