/*
 * Start looks up the GameDataManager, waits 0.1 seconds, reads whether this level is unlocked and
 * its medal count, then greys out a locked button and shows medal sprites; pressing an unlocked
 * button pulses it and asks LevelLoader to load Level_Number + 60.
 */
using UnityEngine;
using System.Collections;

public class Survival_Leves_BTN : MonoBehaviour {

	public int Level_Number = 1;
	public Texture2D Textur_OFF;
	public GameObject Num1;
	public GameObject Num2;

	public GameObject Medal1;
	public GameObject Medal2;
	public GameObject Medal3;
	public GameObject Medal4;
	
	bool LevelOn = false;
	int LevelMedal;
	
	public GameDataManager GameDataManagerComponent;

	IEnumerator Start () {
		GameDataManagerComponent = GameObject.Find ("Startup").GetComponent("GameDataManager") as GameDataManager;
		yield return new WaitForSeconds (0.1f);
		
		GetLevelInfo();
		
		if(LevelOn == false){
			GetComponent<Renderer>().material.mainTexture = Textur_OFF;
			Num1.GetComponent<Renderer>().enabled = false;
			Num2.GetComponent<Renderer>().enabled = false;
		}
		
		Medal1.GetComponent<Renderer>().enabled = false;
		Medal2.GetComponent<Renderer>().enabled = false;
		Medal3.GetComponent<Renderer>().enabled = false;
		Medal4.GetComponent<Renderer>().enabled = false;
		
		// By LevelMedal: 1 shows Medal1; 2 adds Medal2; 3 adds Medal3; 4 also gives Medal2
		// Medal3's texture; 5 gives Medal1 and Medal2 that texture; 6 or more shows only Medal4; 0
		// or below shows none.
		if(LevelMedal > 0 && LevelMedal < 6){
			if(LevelMedal > 4){
				Medal1.GetComponent<Renderer>().material.mainTexture = Medal3.GetComponent<Renderer>().material.mainTexture;
			}
			Medal1.GetComponent<Renderer>().enabled = true;
		}
		
		if(LevelMedal > 1 && LevelMedal < 6){
			if(LevelMedal > 3){
				Medal2.GetComponent<Renderer>().material.mainTexture = Medal3.GetComponent<Renderer>().material.mainTexture;
			}
			Medal2.GetComponent<Renderer>().enabled = true;
		}
		
		if(LevelMedal > 2 && LevelMedal < 6)Medal3.GetComponent<Renderer>().enabled = true;
		if(LevelMedal > 5)Medal4.GetComponent<Renderer>().enabled = true;
	}
	
	IEnumerator OnMouseDown () {
		if(LevelOn == true){
			transform.localScale += new Vector3(0.15f, 0.15f,0);
			yield return new WaitForSeconds (0.2f);
			transform.localScale -= new Vector3(0.15f, 0.15f,0);

			GameObject.Find("LevelLoader").SendMessage("Load",Level_Number+60);
		}
	}
	
	public void GetLevelInfo(){
		// Unlocked when LevelCountSurvival is at least Level_Number, so a count of 3 unlocks
		// levels 1 to 3.
		if(GameDataManagerComponent.LevelCountSurvival < Level_Number)	LevelOn = false;
		else LevelOn = true;

		LevelMedal = GameDataManagerComponent.getLevelMedalStar(Level_Number, "survival");
	}
}
