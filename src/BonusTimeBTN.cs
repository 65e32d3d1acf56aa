using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class BonusTimeBTN : MonoBehaviour
{
	private float button_scale_X;

	private float button_scale_Y;

	private float NumberDist;

	private float NumberPos;

	public float Screen_width;

	public float Screen_height;

	private Vector2 resolution;

	private float x;

	private float y;

	private int YPos;

	private int MyHight;

	private GameObject Fan_BTN;

	private GameObject Tornado_BTN;

	private GameObject BonusNumber;

	private int BonusNumberShop;

	public GameDataManager GameDataManagerComponent;

	private GUITexture uiTexture;

	public BonusTimeBTN()
	{
		// Screen_width and Screen_height form the reference layout that pixel insets are authored
		// against; NumberDist is the vertical step, in viewport units, for the count label.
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
		// Scale factors from the reference layout, e.g. a 719x450 screen gives x = 0.5, y = 0.5,
		// so an inset of 200 wide becomes 100.
		x = (float)Screen.width / Screen_width;
		y = (float)Screen.height / Screen_height;
		// Rect is a struct, so each inset field is changed on a copy and the copy written back;
		// assigning a field on the property directly would not compile.
		Rect pixelInset = uiTexture.pixelInset;
		float num = (pixelInset.x = uiTexture.pixelInset.x * x);
		Rect rect2 = (uiTexture.pixelInset = pixelInset);
		float num2 = uiTexture.pixelInset.y * y;
		Rect pixelInset2 = uiTexture.pixelInset;
		float num3 = (pixelInset2.y = num2);
		Rect rect4 = (uiTexture.pixelInset = pixelInset2);
		float num4 = uiTexture.pixelInset.width * x;
		Rect pixelInset3 = uiTexture.pixelInset;
		float num5 = (pixelInset3.width = num4);
		Rect rect6 = (uiTexture.pixelInset = pixelInset3);
		float num6 = uiTexture.pixelInset.height * y;
		Rect pixelInset4 = uiTexture.pixelInset;
		float num7 = (pixelInset4.height = num6);
		Rect rect8 = (uiTexture.pixelInset = pixelInset4);
		// The bought count is read once here and then tracked locally, so later changes to
		// TimeShop from elsewhere are not shown.
		BonusNumberShop = GameDataManagerComponent.TimeShop;
		BonusNumber = GameObject.Find("TimeBTN_Num");
		NumberPos = BonusNumber.transform.position.y;
		// Home slot captured after scaling; Update slides the button down from here when the
		// buttons above it are visible.
		YPos = (int)uiTexture.pixelInset.y;
		MyHight = (int)uiTexture.pixelInset.height;
		Fan_BTN = GameObject.Find("FanBTN");
		Tornado_BTN = GameObject.Find("TornadoBTN");
	}

	public void Update()
	{
		bool flag = true;
		Touch[] touches;
		if (Input.touchCount > 0)
		{
			int num = 0;
			while (num < Input.touchCount)
			{
				touches = Input.touches;
				Touch touch = touches[num];
				// Only a touch that begins over the button fires, so a held finger spends one
				// bonus, not one per frame.
				if (touch.phase == TouchPhase.Began && uiTexture.HitTest(touch.position))
				{
					StartCoroutine(OnTouchUp());
				}
				num++;
			}
		}
		// The label shows earned plus bought bonuses and is hidden when the total is zero.
		if (BonusNumberShop + GameControler.BonusTime > 0)
		{
			if (BonusNumber.GetComponent<GUIText>().enabled != flag)
			{
				BonusNumber.GetComponent<GUIText>().enabled = true;
			}
			BonusNumber.GetComponent<GUIText>().text = RuntimeServices.op_Addition(string.Empty, BonusNumberShop + GameControler.BonusTime);
		}
		else if (BonusNumber.GetComponent<GUIText>().enabled == flag)
		{
			BonusNumber.GetComponent<GUIText>().enabled = false;
		}
		// Only earned bonuses drive the fade; at 0.02 per frame a fully opaque button disappears
		// after about 50 frames.
		if (GameControler.BonusTime <= 0)
		{
			if (uiTexture.color.a > 0)
			{
				float num2 = uiTexture.color.a - 0.02f;
				UnityEngine.Color color2 = uiTexture.color;
				float num3 = (color2.a = num2);
				Color color3 = (uiTexture.color = color2);
			}
		}
		// A fully faded button is parked far below the screen so HitTest cannot reach it.
		if (uiTexture.color.a <= 0)
		{
			int num4 = -2000;
			Rect pixelInset = uiTexture.pixelInset;
			float num5 = (pixelInset.y = num4);
			Rect rect2 = (uiTexture.pixelInset = pixelInset);
			return;
		}
		// Stacks under the tornado and fan buttons: each visible one pushes this button down by
		// 1.15 of its height and the label by NumberDist.
		if (!(Tornado_BTN.GetComponent<GUITexture>().color.a > 0))
		{
			if (!(Fan_BTN.GetComponent<GUITexture>().color.a > 0))
			{
				int num6 = YPos;
				Rect pixelInset2 = uiTexture.pixelInset;
				float num7 = (pixelInset2.y = num6);
				Rect rect4 = (uiTexture.pixelInset = pixelInset2);
				float num8 = NumberPos;
				Vector3 position = BonusNumber.transform.position;
				float num9 = (position.y = num8);
				Vector3 vector2 = (BonusNumber.transform.position = position);
			}
			else
			{
				float num10 = (float)YPos - (float)MyHight * 1.15f;
				Rect pixelInset3 = uiTexture.pixelInset;
				float num11 = (pixelInset3.y = num10);
				Rect rect6 = (uiTexture.pixelInset = pixelInset3);
				float num12 = NumberPos - NumberDist;
				Vector3 position2 = BonusNumber.transform.position;
				float num13 = (position2.y = num12);
				Vector3 vector4 = (BonusNumber.transform.position = position2);
			}
		}
		else if (!(Fan_BTN.GetComponent<GUITexture>().color.a > 0))
		{
			float num14 = (float)YPos - (float)MyHight * 1.15f;
			Rect pixelInset4 = uiTexture.pixelInset;
			float num15 = (pixelInset4.y = num14);
			Rect rect8 = (uiTexture.pixelInset = pixelInset4);
			float num16 = NumberPos - NumberDist;
			Vector3 position3 = BonusNumber.transform.position;
			float num17 = (position3.y = num16);
			Vector3 vector6 = (BonusNumber.transform.position = position3);
		}
		else
		{
			// Both buttons visible, so the drop is doubled, e.g. YPos 300 and height 80 give 300 -
			// 184 = 116.
			float num18 = (float)YPos - (float)MyHight * 2f * 1.15f;
			Rect pixelInset5 = uiTexture.pixelInset;
			float num19 = (pixelInset5.y = num18);
			Rect rect10 = (uiTexture.pixelInset = pixelInset5);
			float num20 = NumberPos - NumberDist * 2;
			Vector3 position4 = BonusNumber.transform.position;
			float num21 = (position4.y = num20);
			Vector3 vector8 = (BonusNumber.transform.position = position4);
		}
	}

	/// <summary>
	/// Mouse path for non-Android platforms; Android uses the touch path from Update so one tap is
	/// not handled twice.
	/// </summary>
	public virtual IEnumerator OnMouseUp()
	{
		bool flag = true;
		if (Application.platform == RuntimePlatform.Android)
		{
			yield break;
		}
		if (GameControler.InMenu == flag)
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
				int timeShop = GameDataManagerComponent.TimeShop - 1;
				GameDataManagerComponent.TimeShop = timeShop;
				BonusNumberShop--;
				GameControler.BonusTimeShop--;
			}
			GameObject.Find("SoundPlayer").gameObject.SendMessage("TimeSnd");
			// Press feedback: the button shrinks for 0.2 s and then returns to the scale saved in
			// Start.
			transform.localScale = new Vector3(0.02f, 0.04f, transform.localScale.z);
			GameControler.TimeBonusShow = true;
			yield return new WaitForSeconds(0.2f);
			transform.localScale = new Vector3(button_scale_X, button_scale_Y, transform.localScale.z);
		}
	}

	/// <summary>
	/// Same spend as OnMouseUp without the platform check, since touches come only from Update.
	/// </summary>
	public virtual IEnumerator OnTouchUp()
	{
		bool flag = true;
		if (GameControler.InMenu == flag)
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
				int timeShop = GameDataManagerComponent.TimeShop - 1;
				GameDataManagerComponent.TimeShop = timeShop;
				BonusNumberShop--;
				GameControler.BonusTimeShop--;
			}
			GameObject.Find("SoundPlayer").gameObject.SendMessage("TimeSnd");
			transform.localScale = new Vector3(0.02f, 0.04f, transform.localScale.z);
			GameControler.TimeBonusShow = true;
			yield return new WaitForSeconds(0.2f);
			transform.localScale = new Vector3(button_scale_X, button_scale_Y, transform.localScale.z);
		}
	}
}
