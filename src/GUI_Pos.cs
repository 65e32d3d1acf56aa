/*
 * On every OnGUI call, places the GUITexture inset at screen centre minus Reight_X and Reight_Y,
 * keeping its current width and height.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_Pos : MonoBehaviour
{
	public int Reight_X;

	public int Reight_Y;

	public void OnGUI()
	{
		GetComponent<GUITexture>().pixelInset = new Rect(Screen.width / 2 - Reight_X, Screen.height / 2 - Reight_Y, GetComponent<GUITexture>().pixelInset.width, GetComponent<GUITexture>().pixelInset.height);
	}
}
