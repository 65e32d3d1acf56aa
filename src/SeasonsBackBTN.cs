/*
 * A back button with two modes. Normally a click sets the shared menu State and glides the camera
 * to Posation. After GetClose it acts as a close button: the next click hides the level button
 * group chosen by the stored index, shows the seasons again and returns to the normal mode.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class SeasonsBackBTN : MonoBehaviour 
{
	public GameObject[] Buttons;
	public GameObject Seasons;
	public GameObject ButtonsBack;
	public Vector3 Posation;
	public string State = "MainPage";
	public GameObject CloseObject;
	private GameObject MenuControler;
	private Vector3 MyScale;
	private bool BTNClose;
	private int LevelsNumber;
	public virtual void Start()
	{
		MenuControler = GameObject.Find("MenuControler");
		MyScale = transform.localScale;
	}
	public virtual IEnumerator OnMouseDown()
	{
		if (!BTNClose)
		{
			// Clicks are ignored while the camera is moving, so State cannot change in the middle
			// of a move.
			if (MainMenuControler.CameraInMove)
			{
				yield break;
			}
			MainMenuControler.State = State;
			// Enlarges the button by 10% for 0.2 seconds as click feedback, then restores the
			// scale saved in Start.
			transform.localScale = transform.localScale * 1.1f;
			MenuControler.SendMessage("CameraMove", Posation);
			yield return new WaitForSeconds(0.2f);
			transform.localScale = MyScale;
		}
		else
		{
			ButtonsBack.SetActive(false);
			// The index comes from SeasonsBTN as its LevelsNumber - 1, so it must lie within the
			// Buttons array.
			Buttons[LevelsNumber].SetActive(false);
			for (var i = 0; i < Buttons[LevelsNumber].transform.childCount; i++)
			{
				Buttons[LevelsNumber].transform.GetChild(i).gameObject.SetActive(false);
				if (Buttons[LevelsNumber].transform.GetChild(i).childCount > 0)
				{
					for (var j = 0; j < Buttons[LevelsNumber].transform.GetChild(i).childCount; j++)
					{
						Buttons[LevelsNumber].transform.GetChild(i).GetChild(j).gameObject.SetActive(false);
					}
				}
			}
			Seasons.SetActive(true);
			for (var i = 0; i < Seasons.transform.childCount; i++)
			{
				Seasons.transform.GetChild(i).gameObject.SetActive(true);
			}
			BTNClose = false;
			CloseObject.SetActive(false);
		}
	}
	public virtual void GetClose(int Num)
	{
		BTNClose = true;
		LevelsNumber = Num;
		CloseObject.SetActive(true);
	}
}
