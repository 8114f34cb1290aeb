/*
 * Drives the player each frame: it slides the player in from the camera's left edge to a target
 * offset, applies thruster lift or gravity on y, and turns touch, keyboard and joystick input into
 * shield, fire and thruster states. Gun and shield use charge pools that drain on use and refill
 * over time. OnTriggerEnter2D, hitPlayer, killPlayer and the respawn and gameOver coroutines move
 * the player through damage, lost lives and game over using counters in GameVars. Start must run
 * before Update, since it fetches the Level, renderer and button textures and calls setSkin, which
 * picks animation, shots and shield.
 */
using UnityEngine;
using System.Collections;

public class PlayerController : MonoBehaviour 
{
	public float gravity = 5f;
	public float speedX = 1f;
	public float speedY = 8f;
	
	/// <summary>
	/// currentX is the slide-in distance added to the camera-relative x; it grows toward targetX
	/// each frame and is reset to 0 on respawn.
	/// </summary>
	public float currentX = 0f;
	public float targetX = 6f;
	
	private float targetSpeedX = 0f;
	private float currentSpeedY = 0f;

	public float accelerationY = 3f;
	public float accelerationX = 3.5f;
	
	/// <summary>
	/// Extra horizontal offset added to the position; addPickup keeps it between 1 and 10.
	/// </summary>
	public float playerOffset = 1f;
		
	/// <summary>
	/// Floor for y: gravity stops pulling once y is at or below this value, and setMinY replaces
	/// it.
	/// </summary>
	public float minY = -2.8f;
	public float	defaultMinY = -2.8f;
	
	private Vector2 amountToMove;
	public bool	thruster = false;
	
	/// <summary>
	/// Set while the repeating fireUpgrade invoke runs; upgradeCountdown holds the ticks left.
	/// </summary>
	private bool firingUpgrade = false;
	private float upgradeCountdown = 0;
	
	/// <summary>
	/// True from the frame fire() first runs while fire is held until it is released, so one hold
	/// gives at most one shot.
	/// </summary>
	private bool firing = false;
	public bool shieldActive = false;
	private bool shieldDepleted = false;
	
	private GUIStyle menuBarStyle;

	public bool respawning = false;
	public bool blinking = false;
	private bool isalive = true;
	
	private SpriteRenderer SR;
	private Color blinkColor;
	
	private Transform boostObj;
	private GameObject mainCam;
	
	//touch buttons
	private Texture2D upButton,upButtonRoll;
	private Texture2D aButton,aButtonRoll;
	private Texture2D bButton,bButtonRoll;
	
	private GUIStyle upBtnStyle;
	private GUIStyle aBtnStyle;
	private GUIStyle bBtnStyle;
	
	/// <summary>
	/// Each shot costs 20 and the pool refills at 50 per second up to 100, so a full pool gives
	/// five shots in a row and one shot's cost returns in 0.4 seconds.
	/// </summary>
	public float GunCharge = 100f;
	private float GunChargeMax = 100f;
	private float GunChargeIncrement = 50f;
	private float GunChargeDraw = 20f;
	
	/// <summary>
	/// The shield drains at 50 per second while held, so a full 100 lasts about two seconds of
	/// continuous use.
	/// </summary>
	public float ShieldCharge = 100f;
	public float ShieldChargeMax = 100f;
	private float ShieldChargeDraw = 50f;
	

	private Level curLevelObj;
	internal bool thrusterSoundPlaying = false;
	public AudioClip MachineGunPickupClip;
	public bool sparking = false;
	public bool hasSpecialWeapon = false;
	public bool playerInvincible = false;
	

	public GameObject[] SolBotShot;
	public GameObject SolBotShield;
	
	
	/// <summary>
	/// Sign of the alpha step while blinking; the step is subtracted, so -1 brightens the sprite
	/// and 1 fades it.
	/// </summary>
	private float blinkDirection = -1f;
	
	/// <summary>
	/// Recent keystrokes, newest first, trimmed so it never exceeds keyCode's length; addKeystroke
	/// compares it with keyCode.
	/// </summary>
	private string keyLog = string.Empty;
	private string keyCode = "TTTFFFSSS";

	
	
	#region MonoBehaviour Methods

	// Use this for initialization
	void Start ()
	{
		thrusterSoundPlaying = false;
		Object solBotShieldPrefab = Resources.Load("Effects/SolBotExplosion", typeof(GameObject));
		Object bikeShieldPrefab = Resources.Load("Effects/BikeExplosion", typeof(GameObject));
		
		curLevelObj = Camera.main.GetComponent<Level>();
		mainCam = GameObject.Find("Main Camera");
		boostObj = transform.Find("SolBotBoost");
		SR = GetComponent<SpriteRenderer>();
		blinkColor = SR.color; 
		
		float shieldX = transform.position.x + renderer.bounds.size.x - 1.3f;
		float shieldY = transform.position.y;
		
		upButton = Instantiate(Resources.Load("Prefabs/HUD/upBtn", typeof(Texture2D)),new Vector3(shieldX,shieldY,-8), Quaternion.identity) as Texture2D;
		aButton = Instantiate(Resources.Load("Prefabs/HUD/aBtn", typeof(Texture2D)),new Vector3(shieldX,shieldY,-8), Quaternion.identity) as Texture2D;
		bButton = Instantiate(Resources.Load("Prefabs/HUD/bBtn", typeof(Texture2D)),new Vector3(shieldX,shieldY,-8), Quaternion.identity) as Texture2D;
		upButtonRoll = Instantiate(Resources.Load("Prefabs/HUD/upBtnRoll", typeof(Texture2D)),new Vector3(shieldX,shieldY,-8), Quaternion.identity) as Texture2D;
		aButtonRoll = Instantiate(Resources.Load("Prefabs/HUD/aBtnRoll", typeof(Texture2D)),new Vector3(shieldX,shieldY,-8), Quaternion.identity) as Texture2D;
		bButtonRoll = Instantiate(Resources.Load("Prefabs/HUD/bBtnRoll", typeof(Texture2D)),new Vector3(shieldX,shieldY,-8), Quaternion.identity) as Texture2D;
				
		menuBarStyle = new GUIStyle();
		menuBarStyle.font = GameVars.GUIfont;
		
		upBtnStyle = new GUIStyle();
		upBtnStyle.normal.background = upButton;
		upBtnStyle.active.background = upButtonRoll;
		
		aBtnStyle = new GUIStyle();
		aBtnStyle.normal.background = aButton;
		aBtnStyle.active.background = aButtonRoll;
		
		bBtnStyle = new GUIStyle();
		bBtnStyle.normal.background = bButton;
		bBtnStyle.active.background = bButtonRoll;
		
		// Starts two seconds of spawn blinking, during which trigger contacts are ignored.
		StartCoroutine(toggleBlinking());
		
		currentX = 0;
		// The slide-in target comes from GameVars; currentX starts at 0 so the player enters from
		// the left.
		targetX = GameVars.playerOffset;
		
		// Restores the saved skin; a missing key gives 0, which matches no case and keeps the
		// SolBot animation and shot without saving anything.
		setSkin(PlayerPrefs.GetInt("CurrentSkin"));
	}
       
	void OnGUI()
	{	
		// Buttons are drawn only while playing, alive, with the GUI shown and the level not
		// ending.
		if(!GameVars.paused && isalive && GameVars.displayGUI && !GameVars.ending)
		{			
			GUI.skin.button.active.background = aButton;
			GUI.skin.font = GameVars.GUIfont;
			GUI.skin.button.fontSize = Mathf.RoundToInt(Screen.height/25);
			menuBarStyle.fontSize = Mathf.RoundToInt(Screen.height/25);
			menuBarStyle.normal.textColor = new Color(1f,1f,1f);	

		 	// A button click only feeds the keystroke log; the held thruster, shield and fire
		 	// states come from touch polling in Update with the same rectangles.
		 	if(curLevelObj.enableThruster){
				if(GUI.Button(new Rect(5,Screen.height - Screen.height * .25f,Screen.height * .25f,Screen.height * .25f)," ", upBtnStyle)){
					addKeystroke("T"); // Thruster
				}
			}
			
			if(curLevelObj.enableShield){
				if(GUI.Button(new Rect(Screen.width - (Screen.height * .28f) * 2,Screen.height - Screen.height * .25f,Screen.height * .25f,Screen.height * .25f)," ", aBtnStyle)){
					addKeystroke("S"); // Shield
				}
			}
			
			if(curLevelObj.enableWeapon){
				if(GUI.Button(new Rect(Screen.width - Screen.height * .25f,Screen.height - Screen.height * .25f,Screen.height * .25f,Screen.height * .25f)," ", bBtnStyle)){
					addKeystroke("F"); // Fire !
				}
			}
			
			GUI.skin.font = GameVars.GUIfont;
		}
	}
	
	void OnTriggerEnter2D(Collider2D coll) 
	{
		if(!GameVars.ending){
			if(isalive && !playerInvincible)
			{
				// Obstacles kill outright whatever shield lives remain, while the tags below cost
				// one shield life through hitPlayer; both are ignored while blinking.
				if (coll.gameObject.CompareTag("Obstacle") && !blinking){
					killPlayer();
				}
				if(!blinking)
				{
					if (coll.gameObject.CompareTag("Bullet") || coll.gameObject.CompareTag("Mine") || coll.gameObject.CompareTag("Enemy") || coll.gameObject.CompareTag("Asteroid") || coll.gameObject.CompareTag("Projectile")){
						hitPlayer();
					}
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update() 
	{
		// Once dead or ending, the collider is turned off so no further trigger events arrive.
		if(GameVars.ending || !isalive){
			if(collider2D.enabled){
				collider2D.enabled = false;
			}
		}
		
		// While dead, x still follows the camera and the body sinks 0.05 units per frame, a
		// per-frame rather than per-second rate, until it passes y = -6.
		if(!GameVars.paused && !isalive){
			amountToMove.x = Camera.main.transform.position.x - Camera.main.GetComponent<Level>().windowRef.x + transform.localScale.x  + (currentX) + playerOffset;

			if(transform.position.y > -6f){
				amountToMove.y = transform.position.y -0.05f;
			}else{
				amountToMove.y = transform.position.y;
			}


			transform.position = new Vector3(amountToMove.x, amountToMove.y, transform.position.z);
		}
		
		if(!GameVars.paused && GameVars.playerlives > 0)
		{
			//blink at the start of the game
			if(blinking && GameVars.currentLevel != 9.0f)
			{
				if(SR.color.a <= 0.2f){
					blinkDirection = -1f;
				}else
				if(SR.color.a >= 1f){
					blinkDirection = 1f;
				}
  				blinkColor = new Color(1f, 1f, 1f, SR.color.a - ((Time.deltaTime * 7f) * blinkDirection));
	  			SR.color = blinkColor;
  			}else
  			if(SR.color.a < 1f)
  			{
  				blinkColor = new Color(1f, 1f, 1f, 1f);
	  			SR.color = blinkColor;
	  		}
		
		
			// These rectangles must match the ones drawn in OnGUI; they use GUI space with a
			// top-left origin.
			Rect shieldRect = new Rect(Screen.width - (Screen.height * .28f) * 2,Screen.height - Screen.height * .25f,Screen.height * .25f,Screen.height * .25f);
			Rect weaponRect = new Rect(Screen.width - Screen.height * .25f,Screen.height - Screen.height * .25f,Screen.height * .25f,Screen.height * .25f);
			Rect thrusterRect = new Rect(5,Screen.height - Screen.height * .25f,Screen.height * .25f,Screen.height * .25f);
			
			
			bool t = false;
			bool s = false;
			bool f = false;
			
			//only perform actions if we are on the scene, player is alive and game isn't ending
			if(!GameVars.ending && isalive){
				//touch controls
				int i = 0;
				while (i < Input.touchCount) {
					Vector2 tpos = Input.GetTouch(i).position;
					// Touch positions have a bottom-left origin, so y is flipped to match the GUI
					// rectangles.
					tpos.y = Screen.height - tpos.y;

					if (shieldRect.Contains(tpos)){
						if(curLevelObj.enableShield){
							s = true;
						}
					}
					if (weaponRect.Contains(tpos)){
						if(curLevelObj.enableWeapon){
							f = true;
						}
					}
					if (thrusterRect.Contains(tpos)){
						if(curLevelObj.enableThruster){
							t = true;
						}
					}
					++i;
				}
				

				//keyboard controls
				if(Input.GetKey("f") || Input.GetKey ("joystick button 3")){
					if(curLevelObj.enableWeapon){
						f = true;
					}
				}
				
				if (Input.GetKey ("s") || Input.GetKey ("joystick button 2")) {
					if(curLevelObj.enableShield){
						s = true;
					}
				}
				
				if(Input.GetKey("up") || Input.GetKey("joystick button 6")){
					// The keyboard thruster counts only once the slide-in is finished, whereas a
					// touch on the thruster button sets it at any time.
					if(currentX == targetX && curLevelObj.enableThruster){
						t = true;
					}
				}
				
			
				
				// Key-down events, not held keys, feed the keystroke log so one press adds one
				// letter.
				if (Input.GetKeyDown ("up") || Input.GetKeyDown ("joystick button 6")) {
					addKeystroke("T"); // Thruster
				}
				
				if (Input.GetKeyDown ("s") || Input.GetKeyDown ("joystick button 2")) {
					addKeystroke("S"); // Shield
				}
				
				if (Input.GetKeyDown ("f") || Input.GetKeyDown ("joystick button 3")) {
					addKeystroke("F"); // Fire !
				}
			}

			// Rebuilt from input every frame, so shield and thruster stay on only while held.
			shieldActive = s;
			thruster = t;
			// The first frame of a held fire input shoots; later frames of the same hold just
			// recharge, as does any frame without fire input.
			if(f){
				if(!firing){
					fire();
				}else{
					charge();
				}
			}else{
				firing = false;
				charge();
			}
			
			shield(shieldActive);
			
			
			// currentX rises by accelerationX per second and is snapped to targetX on the frame
			// after it passes it, which lets the exact equality tests below succeed. Example: at
			// 3.5 per second and 0.02 s frames, 6 units takes about 86 frames.
			if(currentX < targetX){
				currentX += accelerationX * Time.deltaTime;
			}else{
				currentX = targetX;
			}
			amountToMove = new Vector2(0,0);

			// x is recomputed from the camera each frame rather than accumulated, so the player
			// keeps pace with the scrolling camera.
			amountToMove.x = Camera.main.transform.position.x - Camera.main.GetComponent<Level>().windowRef.x + transform.localScale.x  + (currentX) + playerOffset;
			
			// After the slide-in, the thruster lifts the player at speedY per second up to y 3.5;
			// otherwise gravity pulls it down until it reaches minY.
			if(currentX == targetX)
			{
				if(thruster){
					if(transform.position.y < 3.5){
						amountToMove.y = speedY * Time.deltaTime;
					}else{
						if(transform.position.y > (minY)){
							amountToMove.y = -1f * gravity * Time.deltaTime;
						}else{
							amountToMove.y = 0;
						}
					}
				}else{
					if(transform.position.y > (minY)){
						amountToMove.y = -1f * gravity * Time.deltaTime;
					}else{
						amountToMove.y = 0;
					}
				}
			}else{
				// During the slide-in y is pulled toward 0 at gravity speed, and vertical motion
				// stops once the player is within about one unit of 0.
				if(transform.position.y > 0){
					amountToMove.y -= gravity * Time.deltaTime;
				}else if(transform.position.y < 0){
					amountToMove.y = gravity * Time.deltaTime;
				}else{
					amountToMove.y = 0;
				}
				
				if(Mathf.Abs(transform.position.y) - Time.deltaTime <= 1f){
					amountToMove.y = 0;
				}
			}
			
			if(boostObj){
				// The boost sprite shows only while the thruster is on and the player is alive and
				// not respawning.
				boostObj.renderer.enabled = false || thruster && isalive && !respawning;
			}
			
			playThrusterSound();
			// x is set absolutely, y is moved by the step, and z is fixed at -7.
			transform.position = new Vector3(amountToMove.x , transform.position.y + amountToMove.y, -7);
		}
	}
	internal void playThrusterSound(){
		if(GetComponent<AudioSource>()){
			// thrusterSoundPlaying keeps Play from restarting the clip every frame; the clip stops
			// on death or when the thruster is released.
			if(isalive && !respawning && thruster && !thrusterSoundPlaying){
				thrusterSoundPlaying = true;
				GetComponent<AudioSource>().Play();
			}
			
			if(!isalive || (!thruster && thrusterSoundPlaying)){
				thrusterSoundPlaying = false;
				GetComponent<AudioSource>().Stop();
			}
		}
	}
	
	#endregion
	
	#region Custom Methods
	
	IEnumerator toggleBlinking()
	{
		// The paused check is made once at the start; if paused then, blinking never starts and
		// the collider is left as it was.
		if(!GameVars.paused){
			blinking = true;
			yield return new WaitForSeconds(2);
			blinking = false;		
			// Re-enabling the collider here ends the protection that respawn begins.
			collider2D.enabled = true;
		}
	}
	
	private void charge()
	{
		// Refill is time-based; after passing the max, the next call sets it to exactly
		// GunChargeMax.
		if(GunCharge < GunChargeMax)
		{
			GunCharge += GunChargeIncrement * Time.deltaTime;
		}else{
			GunCharge = GunChargeMax;
		}
	}
	
	private void addKeystroke(string k)
	{
		// Keeps the newest keyCode.Length - 1 letters before prepending, so the log holds at most
		// keyCode.Length letters; being newest-first, a match with TTTFFFSSS means the presses
		// came S, S, S, F, F, F, T, T, T.
		if(keyLog.Length > (keyCode.Length-1)){
			keyLog = keyLog.Substring(0, (keyCode.Length-1));
		}
		
		keyLog = k + keyLog;
		
		// A match toggles between skin 5 and skin 1, saving skin 5 under its own key and spawning
		// the transformation effect only when switching to it.
		if(keyLog == keyCode){
			if(PlayerPrefs.GetInt("CurrentSkin") != 5){
				setSkin(5);
				PlayerPrefs.SetInt("skinLegionBot", 5);
				Instantiate(Resources.Load("Prefabs/Player/TransformationEffect", typeof(GameObject)));
			}else{
				setSkin(1);
			}
		}
	}
	
	/// <summary>
	/// Returns the first KeyCode, trying integer values from 0 up to the number of KeyCode names,
	/// whose key is held, or None when none is.
	/// </summary>
	private KeyCode FetchKey()
	{
		int keyCount = System.Enum.GetNames(typeof(KeyCode)).Length;
		for(int i = 0; i < keyCount; i++)
		{
			if(Input.GetKey((KeyCode)i)){
				return (KeyCode)i;
			}
		}
		return KeyCode.None;
	}
	
	private void shield(bool active)
	{
		if(active && !GameVars.ending && !GameVars.paused && curLevelObj.enableShield && !respawning)
		{
			// The shield runs only while charge covers this frame's draw; otherwise charge is
			// zeroed, the shield is hidden and a spark effect is spawned.
			if(ShieldCharge >= (ShieldChargeDraw * Time.deltaTime))
			{
				// levelShieldPress counts frames in which the shield drains, not separate presses.
				GameVars.levelShieldPress++;
				
				ShieldCharge -= ShieldChargeDraw * Time.deltaTime;
				SolBotShield.GetComponent<PlayerShield>().enableShield(true);
			}else{
				ShieldCharge = 0;
				if(!shieldDepleted){
					shieldDepleted = true;
				}
				
				SolBotShield.GetComponent<PlayerShield>().enableShield(false);
				// sparking, held true by setSpark for two seconds, limits sparks to one per two
				// seconds while the empty shield is held.
				if(!sparking)
				{
					Instantiate(Resources.Load("Prefabs/Player/SolBotShieldSpark", typeof(GameObject)),new Vector3(transform.position.x + 1f, transform.position.y, -9),Quaternion.identity);
					StartCoroutine(setSpark());
				}
			}
		}else{
			SolBotShield.GetComponent<PlayerShield>().enableShield(false);
		}
	}
	
	IEnumerator setSpark()
	{
		sparking = true;
		yield return new WaitForSeconds(2);
		sparking = false;
	}
	
	private void fire()
	{
		if(!GameVars.paused && !respawning && !GameVars.ending)
		{
			firing = true;
			// A shot needs at least 20 charge; with less, firing is still set, so the hold does
			// not retry until released.
			if(GunCharge >= GunChargeDraw)
			{
				GameVars.levelShotsFired++;
				
				GunCharge -= GunChargeDraw;
				float x = transform.position.x;
				float y = transform.position.y - 0.3f;
				// The shot prefab is picked at random from the skin's set, which setSkin fills
				// with one to three prefabs.
				GameObject projectile = SolBotShot[Random.Range(0,SolBotShot.Length)];
				
				Instantiate(projectile,new Vector3(x,y,-2),Quaternion.identity);
				
				if(hasSpecialWeapon){
					BFGGun shotScript = GameObject.Find("BFGGun").GetComponent<BFGGun>();
					shotScript.fireBFG(x,y);
				}
			}
		}
	}
	
	/// <summary>
	/// Returns 0 when paused; otherwise steps n up by a per second and returns target once the step
	/// reaches or passes it. Example: n 5.9, target 6, a 3.5 and a 0.05 s frame give 6.075, whose
	/// difference has the other sign, so 6 is returned.
	/// </summary>
	private float IncrementTowards(float n, float target, float a) 
	{
		//only move player if we are not paused
		if(!GameVars.paused){
		    if (n == target) {
		        return n;    
		    }
		    else {
		        float dir = 1;
		        n += a * Time.deltaTime * dir;
		        return (dir == Mathf.Sign(target - n))? n: target;
		    } 
	    }else{
	    	return 0;
		}
	}

	void hitPlayer()
	{
		// Hits during respawn or ending do nothing; otherwise one shield life goes, and at zero a
		// full life is lost.
		if(!respawning && !GameVars.ending){
			GameVars.shieldlives--;
			GameVars.levelPlayerDamage++;
			
			Instantiate(Resources.Load("Effects/Ship Piece Explosion2", typeof(GameObject)),new Vector3(transform.position.x+1f, transform.position.y, transform.position.z),Quaternion.identity);
			if(GameVars.shieldlives == 0){
				killPlayer();
			}else{
				// A surviving hit disables the collider for 0.6 seconds so one contact cannot cost
				// several shield lives.
				StartCoroutine(setQuickBlink());
			}
		}
	}
	
	public void setSkin(int s=1)
	{
		// Defaults to the SolBot animation and a single SolBot shot, kept for any s outside the
		// cases below.
		Object solBotShieldPrefab = new Object();
		string anim= "skinSolBot";
		SolBotShot = new GameObject[1];
		SolBotShot[0] = Resources.Load("Prefabs/Player/SolBotShot", typeof(GameObject)) as GameObject;
	
		//hard coded to match the sprite shield offset, but since the camera moves we need to add the camera offset to this too.
		float shieldX = transform.position.x + renderer.bounds.size.x - 1.3f;
		float shieldY = transform.position.y;
		
		// Level 6 skips the skin switch; below it gets the bike shot and a newly instantiated
		// SolBot shield.
		if(GameVars.currentLevel != 6f){
			switch(s){
				case 1:
						anim = "skinSolBot";
						
						SolBotShot[0] = Resources.Load("Prefabs/Player/SolBotShot", typeof(GameObject)) as GameObject;
						solBotShieldPrefab = Resources.Load("Prefabs/Player/SolBotShield", typeof(GameObject));
						break;
				case 2:
						anim = "skinBroBot";
						SolBotShot = new GameObject[2];
						SolBotShot[0] = Resources.Load("Prefabs/Player/BroShot1", typeof(GameObject)) as GameObject;
						SolBotShot[1] = Resources.Load("Prefabs/Player/BroShot2", typeof(GameObject)) as GameObject;
						

						solBotShieldPrefab = Resources.Load("Prefabs/Player/BroShield", typeof(GameObject));
						break;
				case 3:
						anim = "skinClownBot";
						SolBotShot = new GameObject[3];
						SolBotShot[0] = Resources.Load("Prefabs/Player/ClownShot1", typeof(GameObject)) as GameObject;
						SolBotShot[1] = Resources.Load("Prefabs/Player/ClownShot2", typeof(GameObject)) as GameObject;
						SolBotShot[2] = Resources.Load("Prefabs/Player/ClownShot3", typeof(GameObject)) as GameObject;

						solBotShieldPrefab = Resources.Load("Prefabs/Player/ClownShield", typeof(GameObject));
						break;
				case 4:
						anim = "skinCowboyBeBot";
						// Cases 4 and up reuse the one-element array created above.
						SolBotShot[0] = Resources.Load("Prefabs/Player/CowboyShot", typeof(GameObject)) as GameObject;
						solBotShieldPrefab = Resources.Load("Prefabs/Player/CowboyBeBotShield", typeof(GameObject));
						break;
				case 5:
						anim = "skinLegionBot";
						SolBotShot[0] = Resources.Load("Prefabs/Player/LegionaireShot", typeof(GameObject)) as GameObject;
						solBotShieldPrefab = Resources.Load("Prefabs/Player/SolBotShield", typeof(GameObject));
						break;
				case 6:
						anim = "skinOldiMacDonald";
						SolBotShot[0] = Resources.Load("Prefabs/Player/MacDonaldShot", typeof(GameObject)) as GameObject;
						solBotShieldPrefab = Resources.Load("Prefabs/Player/MacDonaldShield", typeof(GameObject));
						break;
				case 7:
						anim = "skinQueuePid";
						SolBotShot[0] = Resources.Load("Prefabs/Player/CupidShot", typeof(GameObject)) as GameObject;
						solBotShieldPrefab = Resources.Load("Prefabs/Player/CupidShield", typeof(GameObject));
						break;
				case 8:
						anim = "skinSafariBot";
						SolBotShot[0] = Resources.Load("Prefabs/Player/SafariShot", typeof(GameObject)) as GameObject;
						solBotShieldPrefab = Resources.Load("Prefabs/Player/SafariShield", typeof(GameObject));
						break;
				case 9:
						anim = "skinSantaBot";
						SolBotShot[0] = Resources.Load("Prefabs/Player/SantaShot", typeof(GameObject)) as GameObject;
						solBotShieldPrefab = Resources.Load("Prefabs/Player/SantaShield", typeof(GameObject));
						break;
				case 10:
						anim = "skinGhost";
						SolBotShot[0] = Resources.Load("Prefabs/Player/CandyCornShot", typeof(GameObject)) as GameObject;
						solBotShieldPrefab = Resources.Load("Prefabs/Player/GhostShield", typeof(GameObject));
						break;
				case 11:
						anim = "skinNinja";
						SolBotShot[0] = Resources.Load("Prefabs/Player/NinjaShot", typeof(GameObject)) as GameObject;
						solBotShieldPrefab = Resources.Load("Prefabs/Player/NinjaShield", typeof(GameObject));
						break;
				case 12:
						anim = "skinRetro";
						SolBotShot[0] = Resources.Load("Prefabs/Player/RetroShot", typeof(GameObject)) as GameObject;
						solBotShieldPrefab = Resources.Load("Prefabs/Player/RetroShield", typeof(GameObject));
						break;
				case 13:
						anim = "skinAndroid";
						SolBotShot[0] = Resources.Load("Prefabs/Player/AndroidShot", typeof(GameObject)) as GameObject;
						solBotShieldPrefab = Resources.Load("Prefabs/Player/AndroidShield", typeof(GameObject));
						break;
				case 14:
						anim = "skinBoxer";
						SolBotShot[0] = Resources.Load("Prefabs/Player/BoxerShot", typeof(GameObject)) as GameObject;
						solBotShieldPrefab = Resources.Load("Prefabs/Player/BoxerShield", typeof(GameObject));
						break;
				case 15:
						anim = "skinGordon";
						SolBotShot[0] = Resources.Load("Prefabs/Player/GordonShot", typeof(GameObject)) as GameObject;
						solBotShieldPrefab = Resources.Load("Prefabs/Player/GordonShield", typeof(GameObject));
						break;
				case 16:
						anim = "skinInversion";
						SolBotShot[0] = Resources.Load("Prefabs/Player/InversionShot", typeof(GameObject)) as GameObject;
						solBotShieldPrefab = Resources.Load("Prefabs/Player/SolBotShield", typeof(GameObject));
						break;
			}
			
			// A shield object is created only when none exists, so a later skin change keeps the
			// existing shield.
			if(!SolBotShield){
				SolBotShield = Instantiate(solBotShieldPrefab,new Vector3(shieldX,shieldY,-8), Quaternion.identity) as GameObject;
				SolBotShield.name = "SolBotShield";
			}
		}
		
		if(GameVars.currentLevel != 6f){
			GetComponent<Animator>().Play(anim);
			// Only skins 1 to 12 are saved as CurrentSkin, so a higher skin is not restored by
			// Start.
			if(s>0 && s < 13){
				PlayerPrefs.SetInt("CurrentSkin",s);
			}
		}else{
			SolBotShield = Instantiate(Resources.Load("Prefabs/Player/SolBotShield", typeof(GameObject)),new Vector3(shieldX,shieldY,-8), Quaternion.identity) as GameObject;
			SolBotShot[0] = Resources.Load("Prefabs/Player/SolBikeShot", typeof(GameObject)) as GameObject;
		}
	}

	public IEnumerator setQuickBlink(){
		collider2D.enabled = false;
		yield return new WaitForSeconds(.6f);
		collider2D.enabled = true;
	}
	
	public void killPlayer() 
	{	
		// Each lost life refills shield lives to 3 and shield charge to its max.
		GameVars.playerlives--;
		GameVars.shieldlives = 3;
			
		ShieldCharge = ShieldChargeMax;
		
		shieldDepleted = false;
		
		//reset stats
		if(GameObject.Find("SamsonShield")){
			GameObject.Find("SamsonShield").GetComponent<SamsonShield>().resetShield();
		}
		
		if(GameVars.playerlives > 0){
			Instantiate(Resources.Load("Effects/SolBotMinorDeath", typeof(GameObject)),new Vector3(transform.position.x, transform.position.y, transform.position.z),Quaternion.identity);
			// With lives left the player respawns; the last life leads to playerDeath and then
			// gameOver.
			StartCoroutine(respawn());
		}else{
			playerDeath();
		}
	}
	
	public void playerDeath()
	{
		isalive = false;
        collider2D.enabled = false;
		
		// Level 6 spawns a bike explosion one unit to the left; other levels use the standard
		// explosion.
		if(GameVars.currentLevel == 6){
			Instantiate(Resources.Load("Prefabs/Level6/BikeExplosion", typeof(GameObject)),new Vector3(transform.position.x - 1f, transform.position.y, transform.position.z),Quaternion.identity);
		}else{
			Instantiate(Resources.Load("Prefabs/Player/SolExplosion", typeof(GameObject)),new Vector3(transform.position.x, transform.position.y, -8),Quaternion.identity);
		}
		StartCoroutine(gameOver());
	}
	
	IEnumerator respawn() 
	{
		respawning = true;
		// Hides the player and its child renderers and disables the collider for 0.6 seconds,
		// while toggleBlinking keeps trigger hits ignored for two seconds in all.
		renderer.enabled = false;
		collider2D.enabled = false;
		
		StartCoroutine(toggleBlinking());
		
		Renderer[] renderers = GetComponentsInChildren<Renderer>();
		
		for (int i = 0; i < renderers.Length; i++) {
			renderers[i].enabled = false;
		}
		
		// Resetting currentX makes the player slide in again toward targetX.
		currentX = 0f;
		
		GameVars.playerOffset = Camera.main.GetComponent<Level>().LevelPlayerOffset;
		yield return new WaitForSeconds(.6f);
		for (int i = 0; i <renderers.Length; i++) {
			renderers[i].enabled = true;
		}
		renderer.enabled = true;
		collider2D.enabled = true;
		
		respawning = false;
	}
	
	IEnumerator gameOver() 
	{
		// Hides the buttons at once, then after two seconds pauses the game and shows the pause
		// screen.
		GameVars.displayGUI = false;
		
		yield return new WaitForSeconds(2);
		GameVars.paused = true;
		GameObject.Find("PauseScreen").GetComponent<PauseScreen>().enable(true);
	}
	
	public void addPickup(bool good) 
	{
		float up = 1; 
		float down = 1; 
		if(good)
		{
			// playerOffset stays between 1 and 10: at 10 a good pickup keeps 10, and at 2 a bad
			// pickup gives 1 because 2 - 1 is not above 1.
			if(playerOffset + up <= 10)
			{
				playerOffset += up;
			}else{
				playerOffset = 10;
			}
		}else{
			if(playerOffset - down > 1)
			{
				playerOffset -= down;
			}else{
				playerOffset = 1;
			}
		}
	}
	
	public void fireUpgrade()
	{
		// Death, respawning or level end stops any running upgrade burst.
		if(!isalive || respawning || GameVars.ending)
		{
			firingUpgrade = false;
			CancelInvoke("fireUpgrade");
			upgradeCountdown = 0;
			return;
		}
		
		// The first call starts a repeat every 0.1 seconds and sets 20 ticks without spawning;
		// each repeat spawns one fire effect and counts down, so a burst gives 20 effects over
		// about two seconds, and a call made during a burst counts as one extra tick.
		if(!firingUpgrade)
		{
			firingUpgrade = true;
			upgradeCountdown = 20;
			InvokeRepeating ("fireUpgrade", 0.1f, 0.1f);
		}else{
			upgradeCountdown--;

			Instantiate(Resources.Load("Pickups/MachineGunPickupFire", typeof(GameObject)),new Vector3(transform.position.x, transform.position.y, transform.position.z),Quaternion.identity);

		}
		
		if(upgradeCountdown <= 0){
			firingUpgrade = false;
			CancelInvoke("fireUpgrade");
		}
	}
	
	public void resetShield()
	{
		ShieldCharge = ShieldChargeMax;
		shieldDepleted = false;
	}
	
	public void resetLives()
	{
		GameVars.playerlives = 3;
	}
	
	public void resetHealth()
	{
		GameVars.shieldlives = 3;
	}
	

	public void chargeShield(float c)
	{
		//100 max shield
		if((ShieldCharge + c) < ShieldChargeMax)
		{
			ShieldCharge += c;
		}else{
			ShieldCharge = ShieldChargeMax;
		}
		shieldDepleted = false;
	}
	
	public void depleteShield()
	{
		// Empties the shield; shield() will then spark and keep it off until it is recharged.
		ShieldCharge = 0;
		shieldDepleted = true;
	}
	
	public void setMinY(float y)
	{
		minY = y;
	}
	
	#endregion
}
