/*
 * Handles taps on the Arrow GUI texture. A touch that ends on it while the Arrow object is enabled
 * and at least half opaque stops Single's audio and plays Main Camera's. It also clears
 * Exhibition.exhibition and raises the static fadingin flag.
 */
using UnityEngine;

[System.Serializable]
public class Arrow : MonoBehaviour {
	
	private GUITexture gui;
	
	[System.NonSerialized]
	 static public  bool fadingin;
	 
	 [System.NonSerialized]
	 static public  bool fadingout;


    // Use this for initialization
    public virtual void Start () {

        gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	
	// Update is called once per frame
	public virtual void Update () {

		
	
	
	
	if(GameObject.Find("Arrow").guiTexture.color.a >= 0.5f && GameObject.Find("Arrow").guiTexture.enabled)
	if(Input.touchCount > 0){

			
				for (int touchIndex = 0; touchIndex < Input.touchCount; touchIndex++) {
				Touch touch = Input.GetTouch(touchIndex);
				if(touch.phase == TouchPhase.Ended)
				if (guiTexture.HitTest(touch.position)){
				GameObject.Find("Single").audio.Stop();
				GameObject.Find("Main Camera").audio.Play();
				
				Exhibition.exhibition = false;
						
					fadingin = true;
				}
			}
				
		
	}
		
	}
}
