/*
 * On mouse release, plays "S_Back_M" on MainMenus backward at half speed, waits until it stops,
 * then sets MainMenu.State to "Main"; InUse ignores clicks meanwhile.
 */
using UnityEngine;
using System.Collections;

public class BackToMain_BTN : MonoBehaviour {

	GameObject MainMenus;
	bool InUse = false;
	
	void Start() {
		MainMenus = GameObject.Find("MainMenus");
	}
	void Update() {
	}
	IEnumerator OnMouseUp () {
		if(InUse == true)yield break;
		InUse = true;
		
		MainMenus.GetComponent<Animation>()["S_Back_M"].speed = -0.5f;
		// Starting at the clip's length with negative speed runs it from end to start.
		MainMenus.GetComponent<Animation>()["S_Back_M"].time = MainMenus.GetComponent<Animation>()["S_Back_M"].length;
		MainMenus.GetComponent<Animation>().Play("S_Back_M");
		while (MainMenus.GetComponent<Animation>().IsPlaying("S_Back_M")) yield return null;
		MainMenu.State = "Main";
		InUse = false;
	}
}
