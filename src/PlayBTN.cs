/*
 * On mouse release, sets MainMenu.State to "Worlds", so MainMenu starts no new idle loops, plays
 * "MM_Left" on MainMenus, and once it stops plays "S_Come".
 */
using UnityEngine;
using System.Collections;

public class PlayBTN : MonoBehaviour {

	GameObject MainMenus;
	
	void Start() {
		MainMenus = GameObject.Find("MainMenus");
	}
	void Update() {
	}
	IEnumerator OnMouseUp () {
		MainMenu.State = "Worlds";

		MainMenus.GetComponent<Animation>().Play("MM_Left");
		while (MainMenus.GetComponent<Animation>().IsPlaying("MM_Left")) yield return null;
		MainMenus.GetComponent<Animation>().Play("S_Come");
	}
}
