/*
 * A season button on the level select page. It shows a lock texture unless it is the first season
 * or the saved LevelCount has reached SeasonLimit, and clicks on a locked button are ignored. A
 * click hides the list of seasons and shows the level buttons, two levels deep. It then sends the
 * back button the zero-based index LevelsNumber - 1 through GetClose, so the back button can undo
 * the switch.
 */
using UnityEngine;
using System;

[System.Serializable]
public class SeasonsBTN : MonoBehaviour 
{
	public GameObject Buttons;
	public GameObject Seasons;
	public GameObject ButtonsBack;
	public GameObject BackBTN;
	public int LevelsNumber;
	public Texture2D LockTexture;
	public int SeasonLimit;
	public bool FirstSeason;
	public GameDataManager GameDataManagerComponent;
	public virtual void Start()
	{
		GameDataManagerComponent = GameObject.Find("Startup").GetComponent("GameDataManager") as GameDataManager;
		if (!FirstSeason && GameDataManagerComponent.LevelCount < SeasonLimit)
		{
			GetComponent<Renderer>().material.mainTexture = LockTexture;
		}
	}
	public virtual void OnMouseDown()
	{
		if (GameDataManagerComponent.LevelCount < SeasonLimit && !FirstSeason)
		{
			return;
		}
		Seasons.SetActive(false);
		for (var i = 0; i < Seasons.transform.childCount; i++)
		{
			Seasons.transform.GetChild(i).gameObject.SetActive(false);
		}
		// For example, LevelsNumber 1 becomes index 0, which is used to index
		// SeasonsBackBTN.Buttons.
		BackBTN.SendMessage("GetClose", LevelsNumber - 1);
		ButtonsBack.SetActive(true);
		Buttons.SetActive(true);
		for (var i = 0; i < Buttons.transform.childCount; i++)
		{
			Buttons.transform.GetChild(i).gameObject.SetActive(true);
			if (Buttons.transform.GetChild(i).childCount > 0)
			{
				for (var j = 0; j < Buttons.transform.GetChild(i).childCount; j++)
				{
					Buttons.transform.GetChild(i).GetChild(j).gameObject.SetActive(true);
				}
			}
		}
	}
}
