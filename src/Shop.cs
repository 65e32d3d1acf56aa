/*
 * On mouse release, slides the Main Camera's x toward -20 until past -19.9; the static CamInMove,
 * shared with the other camera buttons, blocks overlapping moves.
 */
using UnityEngine;
using System.Collections;

public class Shop : MonoBehaviour {
	
	GameObject _Camera;
	public static bool CamInMove;

	void Start() {
		_Camera = GameObject.Find("Main Camera");
	}
	IEnumerator OnMouseUp () {
		if(CamInMove)yield break;
		CamInMove = true;
		
		while(_Camera.transform.position.x > -19.9f){
			Vector3 position = _Camera.transform.position;
			// Each frame covers deltaTime*8 of the gap, about 13% at 60 fps, so motion slows near
			// the target.
			position.x = Mathf.Lerp(_Camera.transform.position.x,-20, Time.deltaTime * 8);
			_Camera.transform.position = position;
			yield return null;
		}
		
		CamInMove = false;
	}
}
