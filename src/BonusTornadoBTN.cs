/*
 * Runs a GUITexture button that spends one tornado bonus per tap or click, using
 * GameControler.BonusTornado first and then the shop count kept by GameDataManager. Start rescales
 * the inset from a 1438×900 layout and caches its home Y and the label's position. Update polls
 * touches and keeps the count label current. It fades the button once the in-game count is used up
 * and otherwise pins it to its home Y. Both handlers refuse while Musmus.State is "turbo"; a
 * successful spend plays a sound and sets Player.Tornado.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class BonusTornadoBTN : MonoBehaviour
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

	private GameObject Turbo_BTN;

	private GameObject Fire_BTN;

	private GameObject Time_BTN;

	private GameObject Fan_BTN;

	private GameObject BonusNumber;

	/// <summary>
	/// Local copy of TornadoShop, decremented along with it so the label sum matches the shop
	/// count.
	/// </summary>
	private int BonusNumberShop;

	public GameDataManager GameDataManagerComponent;

	private GUITexture uiTexture;

	public BonusTornadoBTN()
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
		// Width ratio scales X and width, and height ratio scales Y and height; on a 719×450
		// screen every value halves.
		x = (float)Screen.width / Screen_width;
		y = (float)Screen.height / Screen_height;
		Rect pixelInset = uiTexture.pixelInset;
		pixelInset.x *= x;
		pixelInset.y *= y;
		pixelInset.width *= x;
		pixelInset.height *= y;
		uiTexture.pixelInset = pixelInset;
		BonusNumberShop = GameDataManagerComponent.TornadoShop;
		BonusNumber = GameObject.Find("TornadoBTN_Num");
		NumberPos = BonusNumber.transform.position.y;
		Turbo_BTN = GameObject.Find("TurboBTN");
		Fire_BTN = GameObject.Find("FireBTN");
		Time_BTN = GameObject.Find("TimeBTN");
		Fan_BTN = GameObject.Find("FanBTN");
		MyHight = (int)uiTexture.pixelInset.height;
		YPos = (int)uiTexture.pixelInset.y;
	}

	public void Update()
	{
		if (Input.touchCount > 0)
		{
			int num = 0;
			while (num < Input.touchCount)
			{
				Touch touch = Input.touches[num];
				// Only a touch that begins over the texture triggers a spend, once per touch.
				if (touch.phase == TouchPhase.Began && uiTexture.HitTest(touch.position))
				{
					StartCoroutine(OnTouchUp());
				}
				num++;
			}
		}
		// The label shows in-game plus shop units and is hidden when the sum is zero or less.
		if (BonusNumberShop + GameControler.BonusTornado > 0)
		{
			if (!BonusNumber.GetComponent<GUIText>().enabled)
			{
				BonusNumber.GetComponent<GUIText>().enabled = true;
			}
			BonusNumber.GetComponent<GUIText>().text = (BonusNumberShop + GameControler.BonusTornado).ToString();
		}
		else if (BonusNumber.GetComponent<GUIText>().enabled)
		{
			BonusNumber.GetComponent<GUIText>().enabled = false;
		}
		// The fade depends only on the in-game count, at 0.02 alpha per frame.
		if (GameControler.BonusTornado <= 0)
		{
			if (uiTexture.color.a > 0)
			{
				Color color = uiTexture.color;
				color.a -= 0.02f;
				uiTexture.color = color;
			}
		}
		// Once invisible, the button moves to Y -2000 and the home reset below is skipped.
		if (uiTexture.color.a <= 0)
		{
			Rect pixelInset = uiTexture.pixelInset;
			pixelInset.y = -2000;
			uiTexture.pixelInset = pixelInset;
			return;
		}
		// While visible, the button is put back at its cached home Y every frame.
		Rect homeInset = uiTexture.pixelInset;
		homeInset.y = YPos;
		uiTexture.pixelInset = homeInset;
	}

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
		// No tornado can be spent while the mouse object's state is "turbo".
		if (Musmus.State == "turbo")
		{
			yield break;
		}
		// In-game units go first; a shop spend lowers TornadoShop, the local copy and
		// GameControler.BonusTornadoShop together.
		if (GameControler.BonusTornado > 0 || GameDataManagerComponent.TornadoShop > 0)
		{
			if (GameControler.BonusTornado > 0)
			{
				GameControler.BonusTornado--;
			}
			else
			{
				GameDataManagerComponent.TornadoShop--;
				BonusNumberShop--;
				GameControler.BonusTornadoShop--;
			}
			GameObject.Find("SoundPlayer").SendMessage("TurboSnd");
			transform.localScale = new Vector3(0.02f, 0.04f, transform.localScale.z);
			// Sets the player flag, then squashes the button for 0.2 s before restoring its cached
			// scale.
			Player.Tornado = true;
			yield return new WaitForSeconds(0.2f);
			transform.localScale = new Vector3(button_scale_X, button_scale_Y, transform.localScale.z);
		}
	}

	/// <summary>
	/// Touch path started from Update, with the same guards except the Android check.
	/// </summary>
	public virtual IEnumerator OnTouchUp()
	{
		if (GameControler.InMenu)
		{
			yield break;
		}
		if (Musmus.State == "turbo")
		{
			yield break;
		}
		if (GameControler.BonusTornado > 0 || GameDataManagerComponent.TornadoShop > 0)
		{
			if (GameControler.BonusTornado > 0)
			{
				GameControler.BonusTornado--;
			}
			else
			{
				GameDataManagerComponent.TornadoShop--;
				BonusNumberShop--;
				GameControler.BonusTornadoShop--;
			}
			GameObject.Find("SoundPlayer").SendMessage("TurboSnd");
			transform.localScale = new Vector3(0.02f, 0.04f, transform.localScale.z);
			Player.Tornado = true;
			yield return new WaitForSeconds(0.2f);
			transform.localScale = new Vector3(button_scale_X, button_scale_Y, transform.localScale.z);
		}
	}
}
