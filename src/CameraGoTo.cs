/*
 * Unless MainMenuControler.CameraInMove is set, a mouse press copies State into
 * MainMenuControler.State, sends CameraMove with Posation to MenuControler, and enlarges this
 * object 1.1 times for 0.2 seconds.
 */
using UnityEngine;
using System.Collections;

public class CameraGoTo : MonoBehaviour {

	public Vector3 Posation;
	public string State = "MainPage";
	GameObject MenuControler;
	Vector3 MyScale;
	
	void Start () {
		MenuControler = GameObject.Find("MenuControler");
		MyScale = transform.localScale;
	}
	
	IEnumerator OnMouseDown() {
		if(MainMenuControler.CameraInMove)yield break;

		MainMenuControler.State = State;
		transform.localScale = transform.localScale * 1.1f;
		MenuControler.SendMessage("CameraMove",Posation);
		yield return new WaitForSeconds(0.2f);
		transform.localScale = MyScale;
	}
}
