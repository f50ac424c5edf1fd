/*
 * On click, shows the transition object, fades the audio-tagged object's volume down, destroys
 * that object and loads the menu scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Arrow1pl : MonoBehaviour {

	public GameObject EMTransition;


	public virtual IEnumerator OnClick (){

	Exhibition.exhibition = false;
	EMTransition.gameObject.SetActive(true);

	// Each frame lerps volume toward 0 by 1.5 * deltaTime: at 60 fps it shrinks about 2.5% a
	// frame, going from 1 to 0.1 in about 90 frames, roughly 1.5 s.
	while(GameObject.FindGameObjectWithTag("audio").audio.volume > 0.1f) {
	   GameObject.FindGameObjectWithTag("audio").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag("audio").audio.volume, 0, 1.5f*Time.deltaTime);
	   yield return null;
	   }
	  
	
	Destroy(GameObject.FindGameObjectWithTag("audio"));
	
	

	Application.LoadLevel("Tennis Menu");


	
	}
}
