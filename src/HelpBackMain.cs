/*
 * On mouse release, eases the Main Camera's y up toward 0 each frame, stopping once it reaches
 * -0.1 or higher; Shop.CamInMove blocks other camera moves meanwhile.
 */
using UnityEngine;
using System.Collections;

public class HelpBackMain : MonoBehaviour {
	
	GameObject _Camera;
	
	void Start() {
		_Camera = GameObject.Find("Main Camera");
	}
	IEnumerator OnMouseUp() {
		if(Shop.CamInMove)yield break;
		Shop.CamInMove = true;
		
		while(_Camera.transform.position.y < -0.1f){
			Vector3 position = _Camera.transform.position;
			position.y = Mathf.Lerp(_Camera.transform.position.y,0, Time.deltaTime * 8);
			_Camera.transform.position = position;
			yield return null;
		}
		
		Shop.CamInMove = false;
	}
	
}
