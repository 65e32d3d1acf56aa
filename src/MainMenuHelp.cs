/*
 * On mouse release, eases the Main Camera's y down toward -12 each frame until within 0.1 of it,
 * holding Shop.CamInMove so other camera buttons wait.
 */
using UnityEngine;
using System.Collections;

public class MainMenuHelp : MonoBehaviour {
	
	GameObject _Camera;
	
	void Start () {
		_Camera = GameObject.Find("Main Camera");
	}
	IEnumerator OnMouseUp() {
		if(Shop.CamInMove)yield break;
		Shop.CamInMove = true;
		
		while(_Camera.transform.position.y - -12 > 0.1f){
			Vector3 position = _Camera.transform.position;
			position.y = Mathf.Lerp(_Camera.transform.position.y,-12, Time.deltaTime * 8);
			_Camera.transform.position = position;
			yield return null;
		}
		
		Shop.CamInMove = false;
	}
}
