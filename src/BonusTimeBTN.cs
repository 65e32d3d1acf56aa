/*
 * Runs a GUITexture button that spends one time bonus per tap or click. It draws first from the
 * in-game count GameControler.BonusTime and then from the shop count kept by GameDataManager.
 * Start rescales the button from a 1438×900 layout to the current screen and caches its home Y,
 * its height and the count label's Y. Each frame, Update polls touches, refreshes the combined
 * count label, and fades the button once the in-game count is used up. It also moves the button
 * and label down one or two slots depending on whether the Tornado and Fan buttons are still
 * visible. OnMouseUp and OnTouchUp share the same spending logic.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class BonusTimeBTN : MonoBehaviour
{
	private float button_scale_X;

	private float button_scale_Y;

	/// <summary>
	/// World-space Y step the count label moves for each slot the button shifts down.
	/// </summary>
	private float NumberDist;

	private float NumberPos;

	public float Screen_width;

	public float Screen_height;

	private Vector2 resolution;

	private float x;

	private float y;

	/// <summary>
	/// Scaled inset Y and height, truncated to whole pixels in Start; every slot offset in Update
	/// is computed from these two.
	/// </summary>
	private int YPos;

	private int MyHight;

	private GameObject Fan_BTN;

	private GameObject Tornado_BTN;

	private GameObject BonusNumber;

	/// <summary>
	/// Local copy of TimeShop taken in Start and decremented together with it, so the label total
	/// stays in step with the shop count.
	/// </summary>
	private int BonusNumberShop;

	public GameDataManager GameDataManagerComponent;

	private GUITexture uiTexture;

	public BonusTimeBTN()
	{
		NumberDist = 0.145f;
		Screen_width = 1438f;
		Screen_height = 900f;
	}

	public void Start()
	{
		GameDataManagerComponent = GameObject.Find("Startup").GetComponent("GameDataManager") as GameDataManager;
		button_scale_X = transform.localScale.x;
		button_scale_Y = transform.localScale.y;
		uiTexture = GetComponent<GUITexture>();
		resolution = new Vector2(Screen.width, Screen.height);
		// Example: on a 1920×1080 screen x ≈ 1.335 and y = 1.2, so an inset 100 wide at Y 50
		// becomes about 133.5 wide at Y 60.
		x = (float)Screen.width / Screen_width;
		y = (float)Screen.height / Screen_height;
		Rect pixelInset = uiTexture.pixelInset;
		pixelInset.x *= x;
		pixelInset.y *= y;
		pixelInset.width *= x;
		pixelInset.height *= y;
		uiTexture.pixelInset = pixelInset;
		BonusNumberShop = GameDataManagerComponent.TimeShop;
		BonusNumber = GameObject.Find("TimeBTN_Num");
		NumberPos = BonusNumber.transform.position.y;
		YPos = (int)uiTexture.pixelInset.y;
		MyHight = (int)uiTexture.pixelInset.height;
		Fan_BTN = GameObject.Find("FanBTN");
		Tornado_BTN = GameObject.Find("TornadoBTN");
	}

	public void Update()
	{
		if (Input.touchCount > 0)
		{
			int num = 0;
			while (num < Input.touchCount)
			{
				Touch touch = Input.touches[num];
				// Only the Began phase starts a spend, so a held finger fires once; each new touch
				// over the button starts its own coroutine.
				if (touch.phase == TouchPhase.Began && uiTexture.HitTest(touch.position))
				{
					StartCoroutine(OnTouchUp());
				}
				num++;
			}
		}
		// The label shows in-game plus shop units, e.g. BonusTime 2 and shop 3 give "5"; at zero
		// or less the label is hidden.
		if (BonusNumberShop + GameControler.BonusTime > 0)
		{
			if (!BonusNumber.GetComponent<GUIText>().enabled)
			{
				BonusNumber.GetComponent<GUIText>().enabled = true;
			}
			BonusNumber.GetComponent<GUIText>().text = (BonusNumberShop + GameControler.BonusTime).ToString();
		}
		else if (BonusNumber.GetComponent<GUIText>().enabled)
		{
			BonusNumber.GetComponent<GUIText>().enabled = false;
		}
		// Alpha drops 0.02 per frame, so a fully opaque button takes about 50 frames to vanish.
		if (GameControler.BonusTime <= 0)
		{
			if (uiTexture.color.a > 0)
			{
				Color color = uiTexture.color;
				color.a -= 0.02f;
				uiTexture.color = color;
			}
		}
		// Once invisible, the button is parked at Y -2000 and the slot layout below is skipped.
		if (uiTexture.color.a <= 0)
		{
			Rect pixelInset = uiTexture.pixelInset;
			pixelInset.y = -2000;
			uiTexture.pixelInset = pixelInset;
			return;
		}
		// Visibility means alpha above zero. If neither neighbour is visible, the button sits at
		// home; if one is visible, it drops one slot of 1.15 heights; if both are visible, it
		// drops two. Example: YPos 300, height 80 gives 208 or 116.
		if (!(Tornado_BTN.GetComponent<GUITexture>().color.a > 0))
		{
			if (!(Fan_BTN.GetComponent<GUITexture>().color.a > 0))
			{
				Rect pixelInset = uiTexture.pixelInset;
				pixelInset.y = YPos;
				uiTexture.pixelInset = pixelInset;
				Vector3 position = BonusNumber.transform.position;
				position.y = NumberPos;
				BonusNumber.transform.position = position;
			}
			else
			{
				Rect pixelInset = uiTexture.pixelInset;
				pixelInset.y = YPos - MyHight * 1.15f;
				uiTexture.pixelInset = pixelInset;
				Vector3 position = BonusNumber.transform.position;
				position.y = NumberPos - NumberDist;
				BonusNumber.transform.position = position;
			}
		}
		else if (!(Fan_BTN.GetComponent<GUITexture>().color.a > 0))
		{
			Rect pixelInset = uiTexture.pixelInset;
			pixelInset.y = YPos - MyHight * 1.15f;
			uiTexture.pixelInset = pixelInset;
			Vector3 position = BonusNumber.transform.position;
			position.y = NumberPos - NumberDist;
			BonusNumber.transform.position = position;
		}
		else
		{
			Rect pixelInset = uiTexture.pixelInset;
			pixelInset.y = YPos - MyHight * 2f * 1.15f;
			uiTexture.pixelInset = pixelInset;
			Vector3 position = BonusNumber.transform.position;
			position.y = NumberPos - NumberDist * 2;
			BonusNumber.transform.position = position;
		}
	}

	/// <summary>
	/// Returns at once on Android, where Update's touch polling starts OnTouchUp instead, and while
	/// a menu is open.
	/// </summary>
	public virtual IEnumerator OnMouseUp()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			yield break;
		}
		if (GameControler.InMenu)
		{
			yield break;
		}
		// In-game units are spent before shop units; a shop spend lowers TimeShop, the local copy
		// and GameControler.BonusTimeShop together.
		if (GameControler.BonusTime > 0 || GameDataManagerComponent.TimeShop > 0)
		{
			if (GameControler.BonusTime > 0)
			{
				GameControler.BonusTime--;
			}
			else
			{
				GameDataManagerComponent.TimeShop--;
				BonusNumberShop--;
				GameControler.BonusTimeShop--;
			}
			GameObject.Find("SoundPlayer").SendMessage("TimeSnd");
			// Squashes the button to a fixed scale for 0.2 s, then restores the scale cached in
			// Start.
			transform.localScale = new Vector3(0.02f, 0.04f, transform.localScale.z);
			GameControler.TimeBonusShow = true;
			yield return new WaitForSeconds(0.2f);
			transform.localScale = new Vector3(button_scale_X, button_scale_Y, transform.localScale.z);
		}
	}

	/// <summary>
	/// Same spending as OnMouseUp with no platform check.
	/// </summary>
	public virtual IEnumerator OnTouchUp()
	{
		if (GameControler.InMenu)
		{
			yield break;
		}
		if (GameControler.BonusTime > 0 || GameDataManagerComponent.TimeShop > 0)
		{
			if (GameControler.BonusTime > 0)
			{
				GameControler.BonusTime--;
			}
			else
			{
				GameDataManagerComponent.TimeShop--;
				BonusNumberShop--;
				GameControler.BonusTimeShop--;
			}
			GameObject.Find("SoundPlayer").SendMessage("TimeSnd");
			transform.localScale = new Vector3(0.02f, 0.04f, transform.localScale.z);
			GameControler.TimeBonusShow = true;
			yield return new WaitForSeconds(0.2f);
			transform.localScale = new Vector3(button_scale_X, button_scale_Y, transform.localScale.z);
		}
	}
}
