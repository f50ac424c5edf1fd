/*
 * On click, shows the transition, waits one second, destroys Connect, disconnects from the network
 * session and loads the connection scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Arrownetwork1 : MonoBehaviour {

	public GameObject EMTransition;


public virtual IEnumerator OnClick (){

	EMTransition.gameObject.SetActive(true);
	
	yield return new WaitForSeconds (1);
	
	Destroy(GameObject.Find("Connect"));
		
	Network.Disconnect(); 

	Application.LoadLevel("Tennis Connection");

	
	}
}
