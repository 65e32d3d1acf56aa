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
		// Width scales by x and height by y, so on a screen with another aspect ratio the texture
		// stretches; e.g. 1920x1080 gives x ≈ 1.335, y = 1.2.
		x = (float)Screen.width / Screen_width;
		y = (float)Screen.height / Screen_height;
		Rect pixelInset = GetComponent<GUITexture>().pixelInset;
		float num = (pixelInset.x = GetComponent<GUITexture>().pixelInset.x * x);
		Rect rect2 = (GetComponent<GUITexture>().pixelInset = pixelInset);
		float num2 = GetComponent<GUITexture>().pixelInset.y * y;
		Rect pixelInset2 = GetComponent<GUITexture>().pixelInset;
		float num3 = (pixelInset2.y = num2);
		Rect rect4 = (GetComponent<GUITexture>().pixelInset = pixelInset2);
		float num4 = GetComponent<GUITexture>().pixelInset.width * x;
		Rect pixelInset3 = GetComponent<GUITexture>().pixelInset;
		float num5 = (pixelInset3.width = num4);
		Rect rect6 = (GetComponent<GUITexture>().pixelInset = pixelInset3);
		float num6 = GetComponent<GUITexture>().pixelInset.height * y;
		Rect pixelInset4 = GetComponent<GUITexture>().pixelInset;
		float num7 = (pixelInset4.height = num6);
		Rect rect8 = (GetComponent<GUITexture>().pixelInset = pixelInset4);
	}
}
