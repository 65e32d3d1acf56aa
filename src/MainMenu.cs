/*
 * Start sets clip speeds, rewinds both reversed back clips to their ends and plays the intro
 * "MM_Come"; while the static State is "Main", Update keeps an idle loop going, choosing
 * "MM_LoopB" one time in five and "MM_LoopA" otherwise, and other buttons change State.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	
	static public string State = "Main";
	bool Anim = false;
	int Loop = 1;

	public GameDataManager GameDataManagerComponent;

	void Start () {
		GameDataManagerComponent = GameObject.Find ("Startup").GetComponent("GameDataManager") as GameDataManager;
		
		State = "Main";
		// A missing key reads as 0, which mutes audio.
		AudioListener.volume = PlayerPrefs.GetInt ("Game_Volume");
		
		GetComponent<Animation>()["MM_Come"].speed = 0.3f;
		GetComponent<Animation>()["MM_LoopA"].speed = 0.5f;
		GetComponent<Animation>()["MM_LoopB"].speed = 0.5f;
		GetComponent<Animation>()["MM_Left"].speed = 0.5f;
		GetComponent<Animation>()["S_Come"].speed = 0.5f;
		GetComponent<Animation>()["S_Left"].speed = 0.5f;
		GetComponent<Animation>()["S_Back_M"].speed = -0.5f;
		GetComponent<Animation>()["S_Back_M"].time = GetComponent<Animation>()["S_Back_M"].length;
		GetComponent<Animation>()["L_Back_S"].speed = -0.5f;
		GetComponent<Animation>()["L_Back_S"].time = GetComponent<Animation>()["L_Back_S"].length;
		GetComponent<Animation>().Play("MM_Come");
		Anim = true;
	}
	void Update () {
		if(State == "Main"){
			if(Anim == false){//random animation
				if (Random.Range(0, 5) == 0){
					Anim = true;
					GetComponent<Animation>().Play("MM_LoopB");
				}
				else{
					Anim = true;
					GetComponent<Animation>().Play("MM_LoopA");
				}
			}
			//reload animations
			if(!GetComponent<Animation>().IsPlaying("MM_LoopA") && !GetComponent<Animation>().IsPlaying("MM_LoopB") && !GetComponent<Animation>().IsPlaying("MM_Come")){
				Anim = false;
			}
		}
	}
}
