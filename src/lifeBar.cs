/*
 * Each frame reads the player's life count and shows the matching sprite, so imagens[n-1] stands
 * for n lives. At 0 lives or above 5, no sprite is assigned and the last one stays.
 */
using UnityEngine;
using UnityEngine.UI;

public class lifeBar : MonoBehaviour {

	public Sprite[] imagens;
	private int lifes;	

	void Start () {
		
	}
	
	void Update () {

		GameObject Player = GameObject.Find("player");
		player nova = Player.GetComponent<player>();
		lifes=nova.life;

		if (lifes==1)
			transform.GetComponent<Image>().sprite=imagens[0];
		else if(lifes==2) 
			transform.GetComponent<Image>().sprite=imagens[1];
		if (lifes==3) 
			transform.GetComponent<Image>().sprite=imagens[2];
		if (lifes==4) 
			transform.GetComponent<Image>().sprite=imagens[3];
		if (lifes==5) 
			transform.GetComponent<Image>().sprite=imagens[4];
	}
}
