/*
 * Rescales the GUITexture inset once in Start from a 1438×900 layout, using the width ratio for X
 * and width and the height ratio for Y and height. For example, on a 719×450 screen every value
 * halves.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIScale : MonoBehaviour
{
	private float Screen_width;

	private float Screen_height;

	private float x;

	private float y;

	public GUIScale()
	{
		Screen_width = 1438f;
		Screen_height = 900f;
	}

	public void Start()
	{
		x = (float)Screen.width / Screen_width;
		y = (float)Screen.height / Screen_height;
		Rect pixelInset = GetComponent<GUITexture>().pixelInset;
		pixelInset.x *= x;
		pixelInset.y *= y;
		pixelInset.width *= x;
		pixelInset.height *= y;
		GetComponent<GUITexture>().pixelInset = pixelInset;
	}
}
