/*
 * On mouse press, enlarges this object by 0.15 on x and y for 0.2 seconds, then asks LevelLoader
 * to load Level_Number + 60.
 */
using UnityEngine;
using System.Collections;

public class TrainingBTN : MonoBehaviour {

	public int Level_Number = 1;

	IEnumerator OnMouseDown () {
		transform.localScale += new Vector3(0.15f, 0.15f,0);
		yield return new WaitForSeconds (0.2f);
		transform.localScale -= new Vector3(0.15f, 0.15f,0);
		
		GameObject.Find("LevelLoader").SendMessage("Load",Level_Number+60);
	}
}
