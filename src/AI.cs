/*
 * Drives a computer-controlled tennis opponent. Each frame it slides toward the ball along x, and
 * also along z once the ball has bounced; after its own hit it drifts back toward a cube object.
 * It also picks forehand or backhand animations and fires a return whenever the ball is inside its
 * trigger. Chase speed and shot strength depend on Labeldifficulty.difficulty and Round.turno.
 * Shots overwrite the ball Rigidbody's velocity in tiro, tiro1 or tiro2, which then reset the
 * shared bounce counters and hit flags in Dentro0, Dentro1, DentroS, Interact and Servizio0 so the
 * rally moves on.
 */
using UnityEngine;

[System.Serializable]
public class AI : MonoBehaviour {
	
	private Vector3 velocity;
	public int rotationSpeed;
	/// <summary>
	/// Set to this object's transform in Start; every movement step in Update reads and writes
	/// position through it.
	/// </summary>
	private Transform myTransform;
	
	/// <summary>
	/// Static, so every AI instance shares it; it is true while a collider tagged Ball is inside
	/// this object's trigger, and Update can fire a shot on each frame it holds.
	/// </summary>
	[System.NonSerialized]
	 static public bool inTrigger;
	 
	/// <summary>
	/// Static shot power chosen in tiro and added to the ball's forward speed; it keeps its last
	/// value between shots and other classes can read it.
	/// </summary>
	[System.NonSerialized]
	 static public int powerAI;
	
	/// <summary>
	/// Cleared on every frame of the chase; the drift toward cube after the AI's own hit runs only
	/// while it is false.
	/// </summary>
	public bool risposta = true;

	/// <summary>
	/// Swing side flags: whichever is set first after the bounce blocks the other until both are
	/// cleared when the player hits again.
	/// </summary>
	public bool forehand = false;
	public bool backhand = false;
	public bool prepare = false;
	
	/// <summary>
	/// The ball: its position drives movement and swing choice, and its Rigidbody receives the shot
	/// velocity.
	/// </summary>
	public GameObject target;
	public GameObject Male01;
	/// <summary>
	/// Point the AI eases back toward after its own hit.
	/// </summary>
	public GameObject cube;

	public virtual void OnTriggerEnter (Collider other){ if(other.tag=="Ball") inTrigger = true;}

	public virtual void OnTriggerExit (Collider other){ if(other.tag=="Ball") inTrigger = false;}

    // Use this for initialization
    public virtual void Start () {
    	
        // If no value is saved, Labeldifficulty.difficulty keeps its current value. Values other
        // than 0, 1 or 2 make Update skip all movement, and tiro would then only stop the ball
        // before turning gravity back on.
        if(PlayerPrefs.HasKey("Difficulty")) Labeldifficulty.difficulty = PlayerPrefs.GetInt("Difficulty"); // Only at the beginning
		
		myTransform = transform;
		
		
		// Stroke clips go on layer 1 and the celebration on layer 2, so they override run and
		// idle, which stay on the default layer 0.
		Male01.animation["esultanza"].layer = 2;
		Male01.animation["forehand1"].layer = 1;
		Male01.animation["backhand1"].layer = 1;
		Male01.animation["forehand2"].layer = 1;
		Male01.animation["backhand2"].layer = 1;	
		
	
	// Plays the run loop at 80% of its authored speed.
	Male01.animation["run"].speed = 0.8f;
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
			
	
	
	// Sets the chase rate below: the Lerp factor is Time.deltaTime * Clamp(8/distance, 0, cap). At
	// distance 16 this is 0.5 * deltaTime; closer than 8/cap (about 6.7 for cap 1.2) the cap
	// applies. A distance of 0 gives float infinity, which Clamp also turns into the cap.
	float distance =Vector3.Distance(target.transform.position,transform.position);
	
	// Chases the player's shot only while the player hit last and the AI has not, Servizio.prima
	// is false and the DentroS on the InS-tagged object is disabled.
	if(Labeldifficulty.difficulty == 0){
    if(Interact.colpita0 == false && Interact.colpita1 && Servizio.prima==false && GameObject.FindWithTag("InS").GetComponent<DentroS>().enabled==false){

			// Round.turno picks the cap: 1.2 in round 1, rising to 1.8 from round 4; other turno
			// values leave x unchanged. At 60 fps (deltaTime about 0.0167) and distance 4, 8/4 = 2
			// clamps to 1.2, so t is about 0.02 and each frame closes 2% of the x gap.
			if(Round.turno == 1){
			float palle = Mathf.Lerp(myTransform.position.x, target.transform.position.x, Time.deltaTime* Mathf.Clamp(8/distance,0,1.2f));	
			Vector3 pos = myTransform.position;
			pos.x=palle;
			myTransform.position = pos;
			}
			
			if(Round.turno == 2){
			float palle = Mathf.Lerp(myTransform.position.x, target.transform.position.x, Time.deltaTime*Mathf.Clamp(8/distance,0,1.4f));	
			Vector3 pos = myTransform.position;
			pos.x=palle;
			myTransform.position = pos;
			}
			
			if(Round.turno == 3){
			float palle = Mathf.Lerp(myTransform.position.x, target.transform.position.x, Time.deltaTime*Mathf.Clamp(8/distance,0,1.6f));	
			Vector3 pos = myTransform.position;
			pos.x=palle;
			myTransform.position = pos;
			}
			
			if(Round.turno == 4){
			float palle = Mathf.Lerp(myTransform.position.x, target.transform.position.x, Time.deltaTime*Mathf.Clamp(8/distance,0,1.8f));	
			Vector3 pos = myTransform.position;
			pos.x=palle;
			myTransform.position = pos;
			}
			
			if(Round.turno == 5){
			float palle = Mathf.Lerp(myTransform.position.x, target.transform.position.x, Time.deltaTime*Mathf.Clamp(8/distance,0,1.8f));	
			Vector3 pos = myTransform.position;
			pos.x=palle;
			myTransform.position = pos;
			}
			
		// Once Dentro1.rimbalzo is 1, the AI also closes the z gap at a fixed 1.5 * deltaTime,
		// whatever the round; before that only x moves.
		if(Dentro1.rimbalzo==1){
		float palle = Mathf.Lerp(myTransform.position.z, target.transform.position.z, Time.deltaTime*1.5f);	
			Vector3 pos = myTransform.position;
			pos.z=palle;
			myTransform.position = pos;
			}
			
		
		
		// Set on every chase frame, which arms the cube drift branch for after the AI's return.
		risposta=false;
		}
		
		else if(Interact.colpita0 && risposta==false){
		float palle = Mathf.Lerp(myTransform.position.x, cube.transform.position.x, Time.deltaTime*0.5f);	
			Vector3 pos = myTransform.position;
			pos.x=palle;
			myTransform.position = pos;
		
			
		// Position is read again after the x write, so the z step starts from the updated vector
		// and keeps the x move.
		float palle1 = Mathf.Lerp(myTransform.position.z, cube.transform.position.z, Time.deltaTime*0.5f);	
			Vector3 pos1 = myTransform.position;
			pos1.z=palle1;
			myTransform.position = pos1;
			
		}}
		

		
	// Same scheme as difficulty 0 with higher caps: 1.4 in round 1, 1.6 in round 2, and 1.8 from
	// round 3.
	if(Labeldifficulty.difficulty == 1){
    if(Interact.colpita0==false && Interact.colpita1 && Servizio.prima==false && GameObject.FindWithTag("InS").GetComponent<DentroS>().enabled==false){

			if(Round.turno == 1){
			float palle = Mathf.Lerp(myTransform.position.x, target.transform.position.x, Time.deltaTime*Mathf.Clamp(8/distance,0,1.4f));	
			Vector3 pos = myTransform.position;
			pos.x=palle;
			myTransform.position = pos;
			}
			
			if(Round.turno == 2){
			float palle = Mathf.Lerp(myTransform.position.x, target.transform.position.x, Time.deltaTime*Mathf.Clamp(8/distance,0,1.6f));	
			Vector3 pos = myTransform.position;
			pos.x=palle;
			myTransform.position = pos;
			}
			
			
			if(Round.turno == 3){
			float palle = Mathf.Lerp(myTransform.position.x, target.transform.position.x, Time.deltaTime*Mathf.Clamp(8/distance,0,1.8f));	
			Vector3 pos = myTransform.position;
			pos.x=palle;
			myTransform.position = pos;
			}
			
			if(Round.turno == 4){
			float palle = Mathf.Lerp(myTransform.position.x, target.transform.position.x, Time.deltaTime*Mathf.Clamp(8/distance,0,1.8f));	
			Vector3 pos = myTransform.position;
			pos.x=palle;
			myTransform.position = pos;
			}
			
			
		if(Round.turno == 5){
		float palle = Mathf.Lerp(myTransform.position.x, target.transform.position.x, Time.deltaTime*Mathf.Clamp(8/distance,0,1.8f));	
			Vector3 pos = myTransform.position;
			pos.x=palle;
			myTransform.position = pos;
			}
			
		if(Dentro1.rimbalzo==1){
		float palle = Mathf.Lerp(myTransform.position.z, target.transform.position.z, Time.deltaTime*1.5f);	
			Vector3 pos = myTransform.position;
			pos.z=palle;
			myTransform.position = pos;
			}
			
		
		
		risposta=false;
		}
		
		else if(Interact.colpita0 && risposta==false){
		float palle = Mathf.Lerp(myTransform.position.x, cube.transform.position.x, Time.deltaTime*0.5f);	
			Vector3 pos = myTransform.position;
			pos.x=palle;
			myTransform.position = pos;
			
			float palle1 = Mathf.Lerp(myTransform.position.z, cube.transform.position.z, Time.deltaTime*0.5f);	
			Vector3 pos1 = myTransform.position;
			pos1.z=palle1;
			myTransform.position = pos1;
			 
		}}
		
		
		
		
		
		
		
		
		
		
	// Hardest setting: the cap is 1.8 in every round, so only distance limits the chase rate.
	if(Labeldifficulty.difficulty == 2){
    if(Interact.colpita0==false && Interact.colpita1 && Servizio.prima==false && GameObject.FindWithTag("InS").GetComponent<DentroS>().enabled==false){

			if(Round.turno == 1){
			float palle = Mathf.Lerp(myTransform.position.x, target.transform.position.x, Time.deltaTime*Mathf.Clamp(8/distance,0,1.8f));	
			Vector3 pos = myTransform.position;
			pos.x=palle;
			myTransform.position = pos;
			}
			
			if(Round.turno == 2){
			float palle = Mathf.Lerp(myTransform.position.x, target.transform.position.x, Time.deltaTime*Mathf.Clamp(8/distance,0,1.8f));	
			Vector3 pos = myTransform.position;
			pos.x=palle;
			myTransform.position = pos;
			}
			
			if(Round.turno == 3){
			float palle = Mathf.Lerp(myTransform.position.x, target.transform.position.x, Time.deltaTime*Mathf.Clamp(8/distance,0,1.8f));	
			Vector3 pos = myTransform.position;
			pos.x=palle;
			myTransform.position = pos;
			}
			
			if(Round.turno == 4){
			float palle = Mathf.Lerp(myTransform.position.x, target.transform.position.x, Time.deltaTime*Mathf.Clamp(8/distance,0,1.8f));	
			Vector3 pos = myTransform.position;
			pos.x=palle;
			myTransform.position = pos;
			}
			
		if(Round.turno == 5){
		float palle = Mathf.Lerp(myTransform.position.x, target.transform.position.x, Time.deltaTime*Mathf.Clamp(8/distance,0,1.8f));	
			Vector3 pos = myTransform.position;
			pos.x=palle;
			myTransform.position = pos;
			}
			
		if(Dentro1.rimbalzo==1){
		float palle = Mathf.Lerp(myTransform.position.z, target.transform.position.z, Time.deltaTime*1.5f);	
			Vector3 pos = myTransform.position;
			pos.z=palle;
			myTransform.position = pos;
			}
			
		
		
		risposta=false;
		}
		
		else if(Interact.colpita0 && risposta==false){
		float palle = Mathf.Lerp(myTransform.position.x, cube.transform.position.x, Time.deltaTime*0.5f);	
			Vector3 pos = myTransform.position;
			pos.x=palle;
			myTransform.position = pos;
			
			float palle1 = Mathf.Lerp(myTransform.position.z, cube.transform.position.z, Time.deltaTime*0.5f);	
			Vector3 pos1 = myTransform.position;
			pos1.z=palle1;
			myTransform.position = pos1; 
		}}	
		
		
	// With lancio true and the ball in the trigger, these two exact scene names fire tiro1 or
	// tiro2. In scenes other than the four names tested below, the AI never shoots.
	if(inTrigger && Servizio0.lancio && Application.loadedLevelName == "Tennis Single Serve0p"){
	
		tiro1();
	
	}
	
	
	if(inTrigger && Servizio0.lancio && Application.loadedLevelName == "Tennis Single Serve0ps"){
	
		tiro2();
	
	}
	
	
	// With lancio false, all four scene names route to tiro. At most one shot call matches in a
	// frame, since tiro clears lancio and tiro1/tiro2 leave it true.
	if(inTrigger && Servizio0.lancio == false && Application.loadedLevelName == "Tennis Single Serve1p"){
	
	tiro();
	
	}
	
	
	if(inTrigger && Servizio0.lancio == false && Application.loadedLevelName == "Tennis Single Serve1ps"){
	
	tiro();
	
	}
	
	
	if(inTrigger && Servizio0.lancio == false && Application.loadedLevelName == "Tennis Single Serve0p"){
	
	tiro();
	
	}

	
	if(inTrigger && Servizio0.lancio == false && Application.loadedLevelName == "Tennis Single Serve0ps"){
	
	tiro();
	
	}

	
	
	// Once the player has hit, the trigger sphere grows to radius 1.5, so inTrigger turns on at a
	// wider reach.
	if(Interact.colpita1) GetComponent < SphereCollider > ().radius = 1.5f;
	

	// Run while chasing the player's shot and idle when the player has not hit; both require
	// lancio false, so neither is forced during a serve toss.
	if(Interact.colpita1 && Servizio0.lancio == false && GameObject.FindWithTag("InS").GetComponent<DentroS>().enabled==false) Male01.animation.CrossFade("run");
	if(Interact.colpita1 == false && Servizio0.lancio == false) Male01.animation.CrossFade("idle");
	
	
	// After the bounce, ball x >= AI x picks forehand and ball x <= AI x picks backhand. Each test
	// is skipped if the other side is already set, and at equal x forehand wins because it is
	// checked first.
	if(Servizio0.lancio == false && Dentro1.rimbalzo == 1 && backhand == false) if(!(target.transform.position.x < transform.position.x)){forehand = true;	
	Male01.animation.CrossFade("forehand1");}
	
	
	if(Servizio0.lancio == false && Dentro1.rimbalzo == 1) if(!(target.transform.position.x > transform.position.x) && forehand == false){backhand = true;	
	Male01.animation.CrossFade("backhand1");}
	
	
	
	// Within 3 units of the ball, the first clip gives way to the second stroke clip for the
	// chosen side.
	if(Servizio0.lancio == false && distance <= 3 && forehand) Male01.animation.CrossFade("forehand2");
	if(Servizio0.lancio == false && distance <= 3 && backhand) Male01.animation.CrossFade("backhand2");	
	
	
	
	
	
	
	// A new player shot resets the swing side until it bounces, so the next return picks again.
	if(Interact.colpita1 && Dentro1.rimbalzo == 0){
	
	forehand = false;
	backhand = false;
	
	}
	
	
	
	}
	
	
	
	/// <summary>
	/// Rally return: stops the ball, picks Effetto.effetto and powerAI by difficulty and round,
	/// writes a new velocity, then clears the bounce and hit state. Velocity x is (1945 - AI x) * 2
	/// plus noise, y is 5 or 5.2, and z is 19 + powerAI. For example, AI x 1943 with noise 0 gives
	/// x 4, and powerAI 4 gives z 23.
	/// </summary>
	public virtual void tiro (){

	// Velocity is cleared and gravity suspended while the new velocity is written; gravity is
	// turned back on at the end whichever branch ran, even if none matched.
	target.rigidbody.velocity = Vector3.zero;
	
	target.rigidbody.useGravity = false;
	
	
	
	if(Labeldifficulty.difficulty == 0){
	
	
	if(Round.turno == 1){
	
	 Effetto.effetto = UnityEngine.Random.Range(0.2f,0.4f);
	
	 // Integer Random.Range excludes the maximum and returns the minimum when both are equal, so
	 // Range(3,3) and Range(3,4) both give 3, and Range(3,5) gives 3 or 4.
	 powerAI = UnityEngine.Random.Range(3,3);	
	
	 // Integer noise Range(-2,2) gives -2 to 1; the float ranges in later rounds, such as (-3.5f,
	 // 3.5f), include both ends.
	 target.rigidbody.velocity = new Vector3( (1945 - transform.position.x) * 2 + UnityEngine.Random.Range(-2,2), 5.2f, 19 + powerAI);

	}
	
	if(Round.turno == 2){
	
	
	 Effetto.effetto = UnityEngine.Random.Range(0.2f,0.4f);

	 powerAI = UnityEngine.Random.Range(3,4);	
	
	target.rigidbody.velocity = new Vector3( (1945 - transform.position.x) * 2 + UnityEngine.Random.Range(-3,3), 5.2f, 19 + powerAI);

	}	
	
	
	if(Round.turno == 3){
	 Effetto.effetto = UnityEngine.Random.Range(0.2f,0.4f);
	 powerAI = UnityEngine.Random.Range(4,5);	
	target.rigidbody.velocity = new Vector3( (1945 - transform.position.x) * 2 + UnityEngine.Random.Range(-3.5f,3.5f), 5, 19 + powerAI);

	}
	
	if(Round.turno == 4){
	 Effetto.effetto = UnityEngine.Random.Range(0.2f,0.4f);
	 // The int cast truncates the float draw, so 3.5 to 5 becomes 3 or 4, and 5 only on the exact
	 // maximum.
	 powerAI = ( int ) UnityEngine.Random.Range(3.5f,5);
	
	target.rigidbody.velocity = new Vector3( (1945 - transform.position.x) * 2 + UnityEngine.Random.Range(-4,4), 5, 19 + powerAI);

	}
	
	
	if(Round.turno == 5){
	 Effetto.effetto = UnityEngine.Random.Range(0.2f,0.4f);
	 powerAI = UnityEngine.Random.Range(4,5);
	
	target.rigidbody.velocity = new Vector3( (1945 - transform.position.x) * 2 + UnityEngine.Random.Range(-4,4), 5, 19 + powerAI);

	}
	

	}	
	
	
	// Medium settings: the powerAI ranges move up, for example Range(4,6) gives 4 or 5, while
	// noise and y match difficulty 0.
	if(Labeldifficulty.difficulty == 1){
	
	
	if(Round.turno == 1){
	 Effetto.effetto = UnityEngine.Random.Range(0.2f,0.4f);
	 powerAI = UnityEngine.Random.Range(3,4);	
	 target.rigidbody.velocity = new Vector3( (1945 - transform.position.x) * 2 + UnityEngine.Random.Range(-2,2), 5.2f, 19 + powerAI);

	}
	
	if(Round.turno == 2){
	 Effetto.effetto = UnityEngine.Random.Range(0.2f,0.4f);
	
	 powerAI = UnityEngine.Random.Range(3,5);	
	target.rigidbody.velocity = new Vector3( (1945 - transform.position.x) * 2 +  UnityEngine.Random.Range(-3,3), 5.2f, 19 + powerAI);

	}	
	
	
	if(Round.turno == 3){
	 Effetto.effetto = UnityEngine.Random.Range(0.2f,0.4f);
	 
	 powerAI = UnityEngine.Random.Range(4,6);	
	target.rigidbody.velocity = new Vector3( (1945 - transform.position.x) * 2 + UnityEngine.Random.Range(-3.5f,3.5f), 5, 19 + powerAI);

	}
	
	if(Round.turno == 4){
	 Effetto.effetto = UnityEngine.Random.Range(0.2f,0.4f);
	 
	 // Truncating 3.5 to 5.5 gives 3, 4 or 5.
	 powerAI = (int) UnityEngine.Random.Range(3.5f,5.5f);
	
	target.rigidbody.velocity = new Vector3( (1945 - transform.position.x) * 2 + UnityEngine.Random.Range(-4,4), 5, 19 + powerAI);

	}
	
	if(Round.turno == 5){
	 Effetto.effetto = UnityEngine.Random.Range(0.2f,0.4f);
	 
	 powerAI = UnityEngine.Random.Range(4,6);
	
	target.rigidbody.velocity = new Vector3( (1945 - transform.position.x) * 2 + UnityEngine.Random.Range(-4,4), 5, 19 + powerAI);

	}
	

	}	
	
	
	

	
	// Hard settings: round 5 always gives powerAI 6, so z is 25.
	if(Labeldifficulty.difficulty == 2){
	
	
	if(Round.turno == 1){
	 Effetto.effetto = UnityEngine.Random.Range(0.2f,0.4f);
	 powerAI = UnityEngine.Random.Range(3,5);	
	target.rigidbody.velocity = new Vector3( (1945 - transform.position.x) * 2 + UnityEngine.Random.Range(-3,3), 5.2f, 19 + powerAI);

	}
	
	if(Round.turno == 2){
	 Effetto.effetto = UnityEngine.Random.Range(0.2f,0.4f);	
	 powerAI = UnityEngine.Random.Range(3,6);	
	target.rigidbody.velocity = new Vector3( (1945 - transform.position.x) * 2 + UnityEngine.Random.Range(-3.5f,3.5f), 5.2f, 19 + powerAI);

	}	
	
	
	if(Round.turno == 3){
	 Effetto.effetto = UnityEngine.Random.Range(0.2f,0.4f);
	 powerAI = UnityEngine.Random.Range(4,6);	
	target.rigidbody.velocity = new Vector3( (1945 - transform.position.x) * 2 + UnityEngine.Random.Range(-4,4), 5, 19 + powerAI);

	}

	if(Round.turno == 4){
	 Effetto.effetto = UnityEngine.Random.Range(0.2f,0.4f);
	 powerAI = UnityEngine.Random.Range(5,6);	
	target.rigidbody.velocity = new Vector3( (1945 - transform.position.x) * 2 + UnityEngine.Random.Range(-4,4), 5, 19 + powerAI);

	}
	
	if(Round.turno == 5){
	
	 Effetto.effetto = UnityEngine.Random.Range(0.2f,0.4f);
	 powerAI = UnityEngine.Random.Range(6,6);	
	
	target.rigidbody.velocity = new Vector3( (1945 - transform.position.x) * 2 + UnityEngine.Random.Range(-4,4), 5, 19 + powerAI);

	}
	

	}	
	
	
	
	

	target.rigidbody.useGravity = true;
	 audio.Play();	
	
			 // Zeroing all bounce counters and handing the hit flags over (colpita1 off, colpita0
			 // on) switches Update from chasing to the cube drift and stops the swing reset.
			 // Clearing lancio and serve keeps the serve paths in Update from firing.
			 Dentro0.rimbalzo = 0; 
		Dentro1.rimbalzo = 0;
		DentroS.rimbalzo = 0;
		
		Interact.colpita1 = false;
		
		Interact.colpita0 = true;
		
		Servizio0.serve = false;
		Servizio0.lancio = false;

	
	
	}
	
	
	/// <summary>
	/// Serve return to one side: fixed spin 0.8, y of 2.5 and z of 25, with x noise from -5.5 to 0
	/// added to (1945 - AI x) * 2. It resets the same bounce and hit state as tiro but leaves
	/// Servizio0.lancio unchanged.
	/// </summary>
	public virtual void tiro1 (){

	Effetto.effetto = 0.8f;
	target.rigidbody.velocity = Vector3.zero;
	
	target.rigidbody.useGravity = false;
	
	target.rigidbody.velocity = new Vector3( (1945 - transform.position.x) * 2 + UnityEngine.Random.Range(-5.5f,0), 2.5f, 25);

	
	target.rigidbody.useGravity = true;
	 audio.Play();	
	
			 Dentro0.rimbalzo = 0; 
		Dentro1.rimbalzo = 0;
		DentroS.rimbalzo = 0;
		
		Interact.colpita1 = false;
		
		Interact.colpita0 = true;
		
		Servizio0.serve = false;

	
	
	
	
	
	}
	
	
	
	/// <summary>
	/// Same as tiro1, except the x noise runs from 0 to 5.5, shifting the ball's x velocity the
	/// other way from tiro1's.
	/// </summary>
	public virtual void tiro2 (){

	Effetto.effetto = 0.8f;
	target.rigidbody.velocity = Vector3.zero;
	
	target.rigidbody.useGravity = false;
	
	target.rigidbody.velocity = new Vector3( (1945 - transform.position.x) * 2 + UnityEngine.Random.Range(0,5.5f), 2.5f, 25);

	
	target.rigidbody.useGravity = true;
	 audio.Play();	
	
			 Dentro0.rimbalzo = 0; 
		Dentro1.rimbalzo = 0;
		DentroS.rimbalzo = 0;
		
		Interact.colpita1 = false;
		
		Interact.colpita0 = true;
		
		Servizio0.serve = false;

	
	
	
	
	
	}

}
