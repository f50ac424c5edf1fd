/*
 * On click, shows the transition object, waits one second, then loads the menu scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Arrowopt : MonoBehaviour {

	public GameObject EMTransition;


public virtual IEnumerator OnClick (){

	EMTransition.gameObject.SetActive(true);
	
	yield return new WaitForSeconds (1);

	Application.LoadLevel("Tennis Menu");


	
	}
}
