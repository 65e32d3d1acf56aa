/*
 * Unless the camera is moving, a press sets MainMenuControler.State to "CampaignPage" and sends
 * CameraMove with Posation to MenuControler.
 */
using UnityEngine;

public class CampaignBTN : MonoBehaviour {

	public Vector3 Posation;
	GameObject MenuControler;
	
	void Start () {
		MenuControler = GameObject.Find("MenuControler");
	}
	
	void OnMouseDown () {
		if(MainMenuControler.CameraInMove)return;
		MainMenuControler.State = "CampaignPage";
		MenuControler.SendMessage("CameraMove",Posation);
	}
}
