/*
 * On click, shows the transition, waits one second, destroys the Connect object and loads the menu
 * scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Arrownetwork : MonoBehaviour {

	public GameObject EMTransition;


public virtual IEnumerator OnClick (){

	EMTransition.gameObject.SetActive(true);
	
	yield return new WaitForSeconds (1);
	
	Destroy(GameObject.Find("Connect"));

	Application.LoadLevel("Tennis Menu");


	
	}
}
