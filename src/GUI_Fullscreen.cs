/*
 * In Start, offsets the GUITexture inset by minus half the screen and sizes it 200 pixels larger
 * than the screen on each axis.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_Fullscreen : MonoBehaviour
{
	public void Start()
	{
		GetComponent<GUITexture>().pixelInset = new Rect(-Screen.width / 2, -Screen.height / 2, Screen.width + 200, Screen.height + 200);
	}
}
