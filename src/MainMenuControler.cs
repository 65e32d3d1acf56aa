/*
 * Runs the swipeable main menu. The camera moves between three page positions: PagePos[0] is the
 * main page, PagePos[1] the campaign page and PagePos[2] the survival page. While the mouse or
 * finger is held, the camera follows the drag. On release it snaps to a page, and the static State
 * records which page that is. CameraMove glides the camera to a target and sets the static
 * CameraInMove flag for that time, and Update stops handling input while the flag is set. Button
 * scripts read and write both statics.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

[System.Serializable]
public class MainMenuControler : MonoBehaviour
{
	public GameObject _Camera;
	public Vector3 CameraPos;
	public float SmoothMove = 8;
	public Vector3[] PagePos;
	public float[] PageDistanc;
	public float Sensitivity = 1.3f;
	public GameObject Friend_seq_Left;
	public GameObject Friend_seq_Right;
	[NonSerialized]
	public static bool CameraInMove;
	[NonSerialized]
	public static string State = "MainPage";
	/// <summary>
	/// Set on every frame of a drag and cleared when a snap starts, so each release triggers at
	/// most one snap.
	/// </summary>
	private bool CamMove;
	public GameDataManager GameDataManagerComponent;
	private GameObject AdManager;
	public virtual void Start()
	{
		State = "MainPage";
		GameDataManagerComponent = GameObject.Find("Startup").GetComponent("GameDataManager") as GameDataManager;
		AdManager = GameObject.Find("AdManager");
		StartCoroutine(RequestVideoAD());
		AudioListener.volume = PlayerPrefs.GetInt("Game_Volume");
		CameraInMove = false;
		// Snap thresholds are these distances divided by Sensitivity. The page distances are
		// measured from the fixed point (0,0,-10).
		PageDistanc[0] = Vector3.Distance(PagePos[0], PagePos[1]);
		PageDistanc[1] = Vector3.Distance(PagePos[1], new Vector3(0, 0, -10));
		PageDistanc[2] = Vector3.Distance(PagePos[2], new Vector3(0, 0, -10));
	}
	public virtual IEnumerator RequestVideoAD()
	{
		AdManager.SendMessage("HideBannerAD");
		yield return new WaitForSeconds(1.0f);
		AdManager.SendMessage("CacheVideoAD");
	}
	public virtual void Update()
	{
		if (CameraInMove)
		{
			return;
		}
		// The bitwise | evaluates all three comparisons, but the result matches ||.
		if (State == "MainPage" | State == "CampaignPage" | State == "SurvivalPage")
		{
			var shown = true;
			if (Input.GetMouseButton(0))
			{
				if (Application.platform == RuntimePlatform.Android)
				{
					// The touch delta is in pixels, so the lerp factor is divided by 5 to damp it.
					// The desktop branch uses the much smaller Mouse X axis instead.
					_Camera.transform.position = Vector3.Lerp(_Camera.transform.position, new Vector3(_Camera.transform.position.x - Input.GetTouch(0).deltaPosition.x, _Camera.transform.position.y, -10), Time.deltaTime * SmoothMove / 5);
				}
				else
				{
					_Camera.transform.position = Vector3.Lerp(_Camera.transform.position, new Vector3(_Camera.transform.position.x - Input.GetAxis("Mouse X"), _Camera.transform.position.y, -10), Time.deltaTime * SmoothMove);
				}
				CamMove = true;
				// Clamps the drag to one unit beyond the outer pages on each side.
				if (_Camera.transform.position.x < PagePos[1].x - 1)
				{
					var leftLimit = _Camera.transform.position;
					leftLimit.x = PagePos[1].x - 1;
					_Camera.transform.position = leftLimit;
				}
				if (_Camera.transform.position.x > PagePos[2].x + 1)
				{
					var rightLimit = _Camera.transform.position;
					rightLimit.x = PagePos[2].x + 1;
					_Camera.transform.position = rightLimit;
				}
			}
			else
			{
				if (State == "MainPage")
				{
					// Hides both characters whenever the main page is active and not being
					// dragged.
					if (Friend_seq_Left.GetComponent<Renderer>().enabled == shown)
					{
						Friend_seq_Left.SendMessage("ComeBack");
					}
					if (Friend_seq_Right.GetComponent<Renderer>().enabled == shown)
					{
						Friend_seq_Right.SendMessage("ComeBack");
					}
					// Example: if PagePos[1] is 10 units from (0,0,-10) and Sensitivity is 1.3,
					// releasing within about 7.7 units of the campaign page snaps there. Otherwise
					// the survival test runs, and failing that the camera returns to the main
					// page.
					if (Vector3.Distance(PagePos[1], _Camera.transform.position) < PageDistanc[1] / Sensitivity)
					{
						if (CamMove)
						{
							CamMove = false;
							State = "CampaignPage";
							StartCoroutine(CameraMove(PagePos[1]));
						}
					}
					else
					{
						if (Vector3.Distance(PagePos[2], _Camera.transform.position) < PageDistanc[2] / Sensitivity)
						{
							if (CamMove)
							{
								CamMove = false;
								State = "SurvivalPage";
								StartCoroutine(CameraMove(PagePos[2]));
							}
						}
						else
						{
							if (CamMove)
							{
								CamMove = false;
								StartCoroutine(CameraMove(PagePos[0]));
							}
						}
					}
				}
				if (State == "CampaignPage")
				{
					if (!Friend_seq_Left.GetComponent<Renderer>().enabled)
					{
						Friend_seq_Left.SendMessage("Come");
					}
					// The check for returning to the main page reuses this page's distance to
					// (0,0,-10) as its threshold. A release anywhere else snaps back to the
					// campaign page.
					if (Vector3.Distance(PagePos[0], _Camera.transform.position) < PageDistanc[1] / Sensitivity)
					{
						if (CamMove)
						{
							CamMove = false;
							State = "MainPage";
							StartCoroutine(CameraMove(PagePos[0]));
						}
					}
					else
					{
						if (CamMove)
						{
							CamMove = false;
							StartCoroutine(CameraMove(PagePos[1]));
						}
					}
				}
				if (State == "SurvivalPage")
				{
					if (!Friend_seq_Right.GetComponent<Renderer>().enabled)
					{
						Friend_seq_Right.SendMessage("Come");
					}
					if (Vector3.Distance(PagePos[0], _Camera.transform.position) < PageDistanc[2] / Sensitivity)
					{
						if (CamMove)
						{
							CamMove = false;
							State = "MainPage";
							StartCoroutine(CameraMove(PagePos[0]));
						}
					}
					else
					{
						if (CamMove)
						{
							CamMove = false;
							StartCoroutine(CameraMove(PagePos[2]));
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Does nothing if another move is already running. The camera eases toward Pos at a rate
	/// scaled by SmoothMove and stops once it is within 0.1 units, without snapping exactly onto
	/// Pos.
	/// </summary>
	public virtual IEnumerator CameraMove(Vector3 Pos)
	{
		if (CameraInMove)
		{
			yield break;
		}
		CameraInMove = true;
		while (Vector3.Distance(_Camera.transform.position, Pos) > 0.1f)
		{
			_Camera.transform.position = Vector3.Lerp(_Camera.transform.position, Pos, Time.deltaTime * SmoothMove);
			yield return null;
		}
		CameraInMove = false;
	}
}
