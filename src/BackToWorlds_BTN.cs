/*
 * On mouse release, plays "L_Back_S" on MainMenus backward, waits for it to stop, hides the four
 * season objects, then sets MainMenu.State to "Worlds"; InUse ignores clicks while this runs.
 */
using UnityEngine;
using System.Collections;

public class BackToWorlds_BTN : MonoBehaviour {

	GameObject MainMenus;
	bool InUse = false;

	public GameObject Spring;
	public GameObject Summer;
	public GameObject Autumn;
	public GameObject Winter;

	void Start() {
		MainMenus = GameObject.Find("MainMenus");
	}
	void Update() {
	}
	IEnumerator OnMouseUp () {
		if(InUse == true)yield break;
		InUse = true;
		
		MainMenus.GetComponent<Animation>()["L_Back_S"].speed = -0.5f;
		// With speed -0.5, starting at the clip's length plays it end to start at half speed.
		MainMenus.GetComponent<Animation>()["L_Back_S"].time = MainMenus.GetComponent<Animation>()["L_Back_S"].length;
		MainMenus.GetComponent<Animation>().Play("L_Back_S");
		while (MainMenus.GetComponent<Animation>().IsPlaying("L_Back_S")) yield return null;
		
		Spring.SetActive(false);
		Summer.SetActive(false);
		Autumn.SetActive(false);
		Winter.SetActive(false);

		MainMenu.State = "Worlds";
		InUse = false;
	}
}
