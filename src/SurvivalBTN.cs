/*
 * On click, sets the menu State to the survival page and glides the camera to Posation. Clicks are
 * ignored while a camera move is running.
 */
using UnityEngine;

[System.Serializable]
public class SurvivalBTN : MonoBehaviour 
{
	public Vector3 Posation;
	private GameObject MenuControler;
	public virtual void Start()
	{
		MenuControler = GameObject.Find("MenuControler");
	}
	public virtual void OnMouseDown()
	{
		if (MainMenuControler.CameraInMove)
		{
			return;
		}
		MainMenuControler.State = "SurvivalPage";
		MenuControler.SendMessage("CameraMove", Posation);
	}
}
