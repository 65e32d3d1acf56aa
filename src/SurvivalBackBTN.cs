/*
 * On mouse release, slides the Main Camera's x back toward 0 until at most 0.1, holding
 * Shop.CamInMove; if x already is 0.1 or less, even negative, it ends at once.
 */
using UnityEngine;
using System.Collections;

public class SurvivalBackBTN : MonoBehaviour {
	
	GameObject _Camera;
	
	void Start () {
		_Camera = GameObject.Find("Main Camera");
	}
	IEnumerator OnMouseUp () {
		if(Shop.CamInMove)yield break;
		Shop.CamInMove = true;
		
		while(_Camera.transform.position.x > 0.1f){
			Vector3 position = _Camera.transform.position;
			position.x = Mathf.Lerp(_Camera.transform.position.x,0, Time.deltaTime * 8);
			_Camera.transform.position = position;
			yield return null;
		}
		
		Shop.CamInMove = false;
	}
}
