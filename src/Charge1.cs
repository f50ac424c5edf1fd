/*
 * Drives one player's swing: each frame, Update chooses the running or idle clip from the movement
 * stick and plays the swing clips as the ball comes near. It works out the shot strength from the
 * distance to the net and the stick or swipe direction. When the ball is close enough it sets the
 * ball's velocity directly for a return or a serve. Other scripts see this through static fields:
 * Joystick1, Interact, EnergyBar, Dentro0/1/S and Servizio0 are read or reset here. Once a ball is
 * struck, the wait coroutine restores movement and clears the swing flags 0.6 seconds later.
 */
using UnityEngine;
using System.Collections;

public class Charge1 : MonoBehaviour {

	/// <summary>
	/// Set by the trigger callbacks while a collider tagged "Ball" overlaps this object's trigger;
	/// every shot and serve branch requires it.
	/// </summary>
	public bool inTrigger;
	/// <summary>
	/// Static, so it is one value shared by every instance. It is set from the Interact flags while
	/// Joystick1 is pressed and cleared by wait; it gates both the swing start and the shot.
	/// </summary>
	public static bool tiro;
	public JoystickCircle moveTouchPad;
	
	private Transform myTransform;	
	/// <summary>
	/// Chosen each frame while inTrigger holds, from one of four distance and direction cases, and
	/// later used in the z part of the hit velocity.
	/// </summary>
	public int shotforce;    
    /// <summary>
    /// Subtracted from the ball height inside the shot's y velocity; only the close-to-net,
    /// stick-down case sets it to 1.
    /// </summary>
    public int shothigh; 
    
    /// <summary>
    /// True from the moment the ball is struck until wait resets it.
    /// </summary>
    public bool tirato;
    public GameObject netcollider;
    
    public GameObject ball;
    
    private CharacterController character;
    
    /// <summary>
    /// forehand and backhand mark a swing that has started but not yet reached its second clip;
    /// while either is true the body is pulled toward the ball and the CharacterController stays
    /// off.
    /// </summary>
    public bool forehand;
    public bool backhand;
    public GameObject male00;
    
    /// <summary>
    /// Static; once a first swing clip starts it blocks a second swing and the idle cross-fade
    /// until wait clears it.
    /// </summary>
    public static bool stopanimation;

    public EnergyBar bar;        
                
	public void OnTriggerEnter(Collider other) {              														
		if (other.tag == "Ball") inTrigger = true;			
	}      
	
	public void OnTriggerExit(Collider other) {    				
		if (other.tag == "Ball") inTrigger = false;		    		
	}

	 
	public void Awake()
	{	    
        // Looks up the object tagged "Powerbar" in Awake, before any Start runs.
        bar = (EnergyBar)GameObject.FindWithTag("Powerbar").GetComponent("EnergyBar");
	}

	public void Start () {
		forehand = false;
		backhand = false;
		tirato = false;
        tiro = false;
        stopanimation = false;
        
		myTransform = transform;		        		

		// The inspector value is used if set; otherwise the object is found by tag. Every clip
		// name below must exist on its Animation component.
		if (male00 == null) male00 = GameObject.FindWithTag("Male00");	   			              
        
        // The running, idle, swing and volley clips go on layer 1, while serve2 stays on layer 0.
        male00.animation["run"].layer = 1;
        male00.animation["runright"].layer = 1;
        male00.animation["runleft"].layer = 1;        
        male00.animation["runback"].layer = 1;
              
        male00.animation["run"].speed = 0.8f;    
        male00.animation["runright"].speed = 0.8f; 
        male00.animation["runleft"].speed = 0.8f;   
        male00.animation["runback"].speed = 0.8f;              
        
        male00.animation["idle"].layer = 1; 
        male00.animation["forehand1"].layer = 1; 
        male00.animation["backhand1"].layer = 1; 
        male00.animation["forehand2"].layer = 1;
        male00.animation["forehand2"].speed = 1.5f;
        male00.animation["backhand2"].layer = 1;
        male00.animation["backhand2"].speed = 1.2f;
        
        male00.animation["volleyfor1"].layer = 1;
        male00.animation["volleyback1"].layer = 1;            
        male00.animation["volleyfor2"].layer = 1;
        male00.animation["volleyback2"].layer = 1;        
        
        male00.animation["serve2"].layer = 0;        
        male00.animation["serve2"].speed = 1.8f;
        
        // ClampForever holds the last frame of the first-stage swings, so the pose stays in place
        // until another Play or CrossFade replaces it.
        male00.animation["forehand1"].wrapMode = WrapMode.ClampForever;
        male00.animation["backhand1"].wrapMode = WrapMode.ClampForever;      
        male00.animation["forehand2"].wrapMode = WrapMode.ClampForever;
        male00.animation["backhand2"].wrapMode = WrapMode.ClampForever;     		   
	
	}
	
	public void Update () {
		
		
		// Fetched lazily here, because the shot branches and wait both turn this controller on and
		// off.
		if (character == null) character = GetComponent<CharacterController>();
		
		if (male00 == null) male00 = GameObject.FindWithTag("Male00");
		
		// Absolute values, so the 0.1 dead zone below works the same in every direction.
		var touch = new Vector2(Mathf.Abs(JoystickCircle.outputXY.x), Mathf.Abs(JoystickCircle.outputXY.y));        
		
		
		// The 7.5 split on distance to the net picks between groundstroke and volley clips and
		// between shot-force pairs.
		float distance = Vector3.Distance(transform.position, netcollider.transform.position);
		float ballubica = Vector3.Distance(transform.position, ball.transform.position);					
		
		// While the Servizio component is enabled, no run, idle or swing clip is chosen here; wait
		// disables it after a stroke.
		if (!GetComponent<Servizio>().enabled) {
		
				if ((touch.x > 0.1 || touch.y > 0.1) && character.enabled) {						
			// Angle bands: under 0.85 in magnitude runs forward, 0.85 to 2.15 right, -2.15 to
			// -0.85 left, and beyond ±2.15 back. At exactly ±0.85 or ±2.15 no clip is started that
			// frame.
			if (moveTouchPad.outputAngleRad > -0.85 && moveTouchPad.outputAngleRad < 0.85) male00.animation.CrossFade("run");
			if (moveTouchPad.outputAngleRad > 0.85 && moveTouchPad.outputAngleRad < 2.15) male00.animation.CrossFade("runright");	
			if (moveTouchPad.outputAngleRad < -0.85 && moveTouchPad.outputAngleRad > -2.15) male00.animation.CrossFade("runleft");
			if (moveTouchPad.outputAngleRad < -2.15) male00.animation.CrossFade("runback");
			if (moveTouchPad.outputAngleRad > 2.15) male00.animation.CrossFade("runback");
			}
			else {
				// With Onar.qb false, idle plays when the stick x is zero or Joystick1 is pressed.
				// With it true, idle plays only while Joystick1 is not pressed. stopanimation
				// holds back idle in both cases.
				if (!Onar.qb) {
			    	if (touch.x == 0 && !stopanimation) male00.animation.CrossFade("idle");
                    if (!stopanimation && Joystick1.pressed) male00.animation.CrossFade("idle");                  
                }
                if (Onar.qb) {
                	if (!stopanimation && !Joystick1.pressed) male00.animation.CrossFade("idle");  	
                }							
			}
		
            if (distance > 7.5) {
                // Swing stage one begins within 4 units of the ball. A player at or right of the
                // ball's x gets a forehand. With equal x the forehand wins, because setting
                // stopanimation stops the backhand test that follows.
                if (myTransform.position.x >= ball.transform.position.x && !stopanimation && tiro && ballubica <= 4) {
                    forehand = true;
                    
                    // A downward stick or swipe turns the groundstroke into a volley clip.
                    if (JoystickCircle.outputXY.y < 0 || Joystick1.swipeangle.y < 0) {
                    	male00.animation.Play("volleyfor1");
                        
                    }
                    else {
                    	male00.animation.Play("forehand1");
                    }
                    stopanimation = true;
                }  

                if (myTransform.position.x <= ball.transform.position.x && !stopanimation && tiro && ballubica <= 4) {
                    backhand = true;
                    
                    if (JoystickCircle.outputXY.y < 0 || Joystick1.swipeangle.y < 0) {
                    	male00.animation.Play("volleyback1");
                    }
                    else {
                    	male00.animation.Play("backhand1");
                    }
                    
                    stopanimation = true;                                    
                }               
                

    			// Stage two plays once the ball is within 2 units. Clearing forehand ends the pull
    			// toward the ball. If the ball is already that close, stages one and two both run
    			// in one frame, and the second clip replaces the first.
    			if (distance > 7.5 && forehand && ballubica <= 2) {

                        if (JoystickCircle.outputXY.y < 0 || Joystick1.swipeangle.y < 0) {
                    		male00.animation.Play("volleyfor2");
                        }
                        else {
                        	male00.animation.Play("forehand2");
                        }
                    forehand = false;
                }
                
                
                if (distance > 7.5 && backhand && ballubica <= 2) {

                          if (JoystickCircle.outputXY.y < 0 || Joystick1.swipeangle.y < 0) {
                    		male00.animation.Play("volleyback2");
                        }
                        else {
                        	male00.animation.Play("backhand2");
                        }
                    backhand = false;
                }      		

		
			} else if (distance <= 7.5) {						
                // Near the net only volley clips are used, whatever the stick direction.
                if (myTransform.position.x >= ball.transform.position.x && !stopanimation && tiro && ballubica <= 4) {
                    forehand = true;
                    male00.animation.Play("volleyfor1");
                    stopanimation = true;
                } 

                if (myTransform.position.x <= ball.transform.position.x && !stopanimation && tiro && ballubica <= 4) {
                    backhand = true;
                    male00.animation.Play("volleyback1");
                    stopanimation = true;
                }                                 

    			if (distance <= 7.5 && forehand && ballubica <= 2) {

                        male00.animation.Play("volleyfor2");
                    forehand = false;
                }
                
                
                if (distance <= 7.5 && backhand && ballubica <= 2) {

                        male00.animation.Play("volleyback2");
                    backhand = false;
                }                     		                             					
		}
		}

		if (forehand) {
		character.enabled = false;
		// Each frame the player moves a fraction of the gap toward a spot 0.6 past the ball in x.
		// At 60 fps that is Time.deltaTime*3 ≈ 0.05, so 5% of the gap. The z catch-up uses a
		// factor six times smaller.
		float smoothX = Mathf.Lerp(myTransform.position.x, ball.transform.position.x + 0.6f, Time.deltaTime * 3);
		Vector3 newPosX = myTransform.position;
		newPosX.x = smoothX;
		myTransform.position = newPosX;
		
		float smoothZ = Mathf.Lerp(myTransform.position.z, ball.transform.position.z, Time.deltaTime * 0.5f);
		Vector3 newPosZ = myTransform.position;
		newPosZ.z = smoothZ;
		myTransform.position = newPosZ;
		}
		
		if (backhand) {
		character.enabled = false;
		// Mirrors the forehand pull, with the target 0.6 on the other side of the ball.
		float smoothX = Mathf.Lerp(myTransform.position.x, ball.transform.position.x - 0.6f, Time.deltaTime * 3);
		Vector3 newPosX = myTransform.position;
		newPosX.x = smoothX;
		myTransform.position = newPosX;
		
		float smoothZ = Mathf.Lerp(myTransform.position.z, ball.transform.position.z, Time.deltaTime * 0.5f);
		Vector3 newPosZ = myTransform.position;
		newPosZ.z = smoothZ;
		myTransform.position = newPosZ;
		}
		
		if (Joystick1.pressed) {
		if (!Onar.qb && tiro) character.enabled = false;
		// When colpita0 is set and colpita1 is not, the player may swing; the opposite state
		// blocks it. A hit sets colpita1 and clears colpita0, so the next press sets tiro to
		// false.
		if (Interact.colpita1 == false && Interact.colpita0) tiro = true;			
		if (!Interact.colpita0 && Interact.colpita1) tiro = false;		
		}		
		
	if (inTrigger && !Onar.qb) {
	
	    // The four tests split on distance and stick y, so exactly one applies. Near the net with
	    // y ≥ 0 gives -17/0, far gives -8/0, near with y < 0 gives -10/1, and far with y < 0 gives
	    // -5/0.
	    if (distance <= 7.5 && !(JoystickCircle.outputXY.y < 0)) {
            shotforce = -17; 
            shothigh = 0;
        }
        if (distance > 7.5 && !(JoystickCircle.outputXY.y < 0)) {
            shotforce = -8;   
            shothigh = 0;
        }
        if (distance <= 7.5 && !(JoystickCircle.outputXY.y >= 0)) {
            shotforce = -10; 
            shothigh = 1;
        }
        if (distance > 7.5 && !(JoystickCircle.outputXY.y >= 0)) {
            shotforce = -5;   
            shothigh = 0; 
        }
    }
    
	if (inTrigger && Onar.qb) {
	
		if (!Joystick1.pressed) {
		    // Without a joystick press, the swipe direction picks the pair, using the same four
		    // values.
		    if (distance <= 7.5 && !(Joystick1.swipeangle.y < 0)) {
	            shotforce = -17; 
	            shothigh = 0;
	        }
	        if (distance > 7.5 && !(Joystick1.swipeangle.y < 0)) {
	            shotforce = -8;   
	            shothigh = 0;
	        }
	        if (distance <= 7.5 && !(Joystick1.swipeangle.y >= 0)) {
	            shotforce = -10; 
	            shothigh = 1;
	        }
	        if (distance > 7.5 && !(Joystick1.swipeangle.y >= 0)) {
	            shotforce = -5;   
	            shothigh = 0; 
	        }
	    }
	   if (inTrigger && Joystick1.pressed) {    
		    if (distance <= 7.5 && !(JoystickCircle.outputXY.y < 0)) {
	            shotforce = -17; 
	            shothigh = 0;
	        }
	        if (distance > 7.5 && !(JoystickCircle.outputXY.y < 0)) {
	            shotforce = -8;   
	            shothigh = 0;
	        }
	        // While the joystick is pressed its y picks the pair, as it aims the shot below.
	        if (distance <= 7.5 && !(JoystickCircle.outputXY.y >= 0)) {
	            shotforce = -10; 
	            shothigh = 1;
	        }
	        if (distance > 7.5 && !(JoystickCircle.outputXY.y >= 0)) {
	            shotforce = -5;   
	            shothigh = 0; 
	        }
    	}
    }
		
        if (!Onar.qb && inTrigger && tiro) {
        	// A hit needs the ball no more than 0.3 ahead in z and within 1.3 units. The velocity
        	// is zeroed with gravity off, replaced in one write, and gravity is then turned back
        	// on.
        	if (myTransform.position.z - ball.transform.position.z <= 0.3 && ballubica <= 1.3) {
		        {
           		ball.rigidbody.velocity = Vector3.zero;
		       	ball.rigidbody.useGravity = false;
		 		// x aims at 1945 from the player's x, shifted by four times the stick x. For
		 		// example, stick x 0.5 at x 1940 gives -2 + 5 = 3. z is at most shotforce - 7, and
		 		// power only matters once thePower/10 is more than 3. With shotforce -8 and
		 		// thePower 50, z is min(-17, -15) = -17.
		 		ball.rigidbody.velocity = new Vector3((-JoystickCircle.outputXY.x * 4) + (1945 - transform.position.x), 80 - (ball.transform.position.y - shothigh), Mathf.Min(shotforce - 4 - (Joystick1.thePower / 10), shotforce - 7));
		        ball.rigidbody.useGravity = true;
		        audio.Play();
		         Joystick1.increasing = false;
		        Joystick1.thePower = 0;
		        EnergyBar.valuer = 0;	
		        
		        AI.powerAI = 0;
            	tirato = true;
            	Dentro0.rimbalzo = 0;
                Dentro1.rimbalzo = 0;
                DentroS.rimbalzo = 0;
				Interact.colpita1 = true;
				Interact.colpita0 = false; 
				Servizio0.lancio = false;
		        // The stroke ends 0.6 seconds later, in wait.
		        StartCoroutine(wait());		
		  	}
	        }
	    }
	    
		if (Onar.qb && inTrigger && tiro) {
			
        	if (myTransform.position.z - ball.transform.position.z <= 0.3 && ballubica <= 1.3) {
		        
           		ball.rigidbody.velocity = Vector3.zero;
		       	ball.rigidbody.useGravity = false;
		       	// Pressed joystick aims with joystick x, otherwise with swipe x.
		       	if (Joystick1.pressed) ball.rigidbody.velocity = new Vector3((-JoystickCircle.outputXY.x * 4) + (1945 - transform.position.x), 80 - (ball.transform.position.y - shothigh), Mathf.Min(shotforce - 4 - (Joystick1.thePower / 10), shotforce - 7));
		       	// Same formula as the other branch, but the swipe x takes the place of the stick
		       	// x.
		       	if (!Joystick1.pressed) ball.rigidbody.velocity = new Vector3((-Joystick1.swipeangle.x * 4) + (1945 - transform.position.x), 80 - (ball.transform.position.y - shothigh), Mathf.Min(shotforce - 4 - (Joystick1.thePower / 10), shotforce - 7));
		        ball.rigidbody.useGravity = true;
		        audio.Play();
		         Joystick1.increasing = false;
		        Joystick1.thePower = 0;
		        EnergyBar.valuer = 0;	
		        
		        AI.powerAI = 0;
            	tirato = true;
            	Dentro0.rimbalzo = 0;
                Dentro1.rimbalzo = 0;
                DentroS.rimbalzo = 0;
				Interact.colpita1 = true;
				Interact.colpita0 = false; 
				Servizio0.lancio = false;
		        StartCoroutine(wait());		
		   	}
	    }
	    
            // A serve needs Joystick1 pressed and both Interact flags clear. It plays serve2 on
            // layer 0 and launches the ball with stick-aimed x. With thePower 0 the velocity is
            // (-x*10, 0, -15). More power adds height and makes z more negative.
            if (!Onar.qb && Joystick1.pressed && inTrigger && !Interact.colpita1 && !Interact.colpita0) {           
                male00.animation.Play("serve2");

                ball.rigidbody.velocity = Vector3.zero;
                ball.rigidbody.useGravity = false;
                ball.rigidbody.velocity = new Vector3(-JoystickCircle.outputXY.x * 10, (Joystick1.thePower / 50), -15 - (Joystick1.thePower / 6));
                ball.rigidbody.useGravity = true;
                audio.Play();
                Joystick1.increasing = false;
                Joystick1.thePower = 0;
                EnergyBar.valuer = 0;   
                // Look.damping is set only by the serve branches, never by the return branches.
                Look.damping = 1.5f;    
                
                AI.powerAI = 0;
                tirato = true;
                Dentro0.rimbalzo = 0;
                Dentro1.rimbalzo = 0;
                DentroS.rimbalzo = 0;
                Interact.colpita1 = true;
                Interact.colpita0 = false; 
                Servizio0.lancio = false;
                StartCoroutine(wait());     
                
        	}
        	
		if (Onar.qb && Joystick1.pressed && inTrigger && !Interact.colpita1 && !Interact.colpita0) {           
                male00.animation.Play("serve2");

                ball.rigidbody.velocity = Vector3.zero;
                ball.rigidbody.useGravity = false;
                // Same serve as above, aimed with the swipe x in place of the stick x.
                ball.rigidbody.velocity = new Vector3(-Joystick1.swipeangle.x * 10, (Joystick1.thePower / 50), -15 - (Joystick1.thePower / 6));
                ball.rigidbody.useGravity = true;
                audio.Play();
                Joystick1.increasing = false;
                Joystick1.thePower = 0;
                EnergyBar.valuer = 0;   
                Look.damping = 1.5f;    
                
                AI.powerAI = 0;
                tirato = true;
                Dentro0.rimbalzo = 0;
                Dentro1.rimbalzo = 0;
                DentroS.rimbalzo = 0;
                Interact.colpita1 = true;
                Interact.colpita0 = false; 
                Servizio0.lancio = false;
                StartCoroutine(wait());     
                
        	}        

	}

	/// <summary>
	/// Ends every stroke started by the branches above. It gives back control of the
	/// CharacterController and clears the swing flags, so a new swing can begin. It also disables
	/// Servizio, which lets Update choose clips again.
	/// </summary>
	public IEnumerator wait() {    
    yield return new WaitForSeconds(0.6f);
    character.enabled = true;
    tirato = false;
    tiro = false;
    stopanimation = false;
    GetComponent<Servizio>().enabled = false;       
   }
}
