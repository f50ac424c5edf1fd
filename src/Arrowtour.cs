/*
 * Turns a tap on the Arrowtour texture into a timed fade-out of four menu textures. Update raises
 * the static fadingin flag when a touch ends on this texture while it is enabled and at least half
 * opaque. It then calls select every frame, which fades the textures while the flag is set.
 */
using UnityEngine;

[System.Serializable]
public class Arrowtour : MonoBehaviour {
	
	private GUITexture gui;
	
	[System.NonSerialized]
	 static public bool fadingin;


    // Use this for initialization
    public virtual void Start () {

        gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	
	// Update is called once per frame
	public virtual void Update () {

		
	
	
	
	if(GameObject.Find("Arrowtour").guiTexture.color.a >= 0.5f && GameObject.Find("Arrowtour").guiTexture.enabled)
	if(Input.touchCount > 0){

			
				for (int touchIndex = 0; touchIndex < Input.touchCount; touchIndex++) {
				Touch touch = Input.GetTouch(touchIndex);
				if(touch.phase == TouchPhase.Ended)
				if (guiTexture.HitTest(touch.position)){
				
			
					
					fadingin = true;
				}
			}
				
		
	}
		
	select();
	}

	public virtual void select (){


	if(fadingin){  
	
	Color newGame = GameObject.Find("New Game").guiTexture.color;
	// Alpha drops by deltaTime / 2 per frame, so from full alpha 1 the fade takes two seconds.
	// After one second Arrowtour falls below 0.5 and further taps are ignored.
	newGame.a -=  Time.deltaTime / 2;
	GameObject.Find("New Game").guiTexture.color = newGame;
	Color cont = GameObject.Find("Continue").guiTexture.color;
	cont.a -=  Time.deltaTime / 2;
	GameObject.Find("Continue").guiTexture.color = cont;
	Color game1 = GameObject.Find("Game1").guiTexture.color;
	game1.a -=  Time.deltaTime / 2;
	GameObject.Find("Game1").guiTexture.color = game1;
	Color arrow = GameObject.Find("Arrowtour").guiTexture.color;
	arrow.a -=  Time.deltaTime / 2;
	GameObject.Find("Arrowtour").guiTexture.color = arrow;
	
	Color color = guiTexture.color;           
    color.b = 0;            
    guiTexture.color = color; 
	
	// Only New Game's alpha is tested; once it reaches 0, all four textures are disabled and
	// fadingin is cleared, which ends the fade.
	if(GameObject.Find("New Game").guiTexture.color.a <= 0 ){
	GameObject.Find("New Game").guiTexture.enabled = false;
	GameObject.Find("Continue").guiTexture.enabled = false;
	GameObject.Find("Game1").guiTexture.enabled = false;
	
	GameObject.Find("Arrowtour").guiTexture.enabled = false;
	
	fadingin = false;
	
	}
	}}
}
