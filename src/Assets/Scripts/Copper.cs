/*
 * Runs the level's jumping boss. Start places it near the top-right of the screen, scales its hit
 * points with difficulty and, after half a second, starts two repeating timers: one for Jump and
 * one for firePrimary. Those timers only ask the CopperTorso to play animations, and the torso
 * then calls back into firePrimaryRocket or fireSecondaryRocket to spawn the projectiles.
 * CopperCharge and CopperTorso share the public fields firingSecondary and CopperPrimaryColor with
 * this class, and they pause and resume the timers through stopAttack and initAttack. Player
 * bullets lower the hit points until the boss reports its death to Level and removes itself.
 */
using UnityEngine; using System.Collections;using System.Collections.Generic;

public class Copper : MonoBehaviour {
	public string			CopperPrimaryColor;			// Color of primary attack
	/// <summary>
	/// Base value only: Start adds 5 per difficulty step, so difficulty 2 gives 15 + 10 = 25 hits.
	/// </summary>
	private int				hitPoints				= 15;
	public bool				alive;
	public bool				firingPrimary;
	public bool				firingSecondary;

	private GameObject		cTorso;
	private GameObject		cLegs;

	private bool			jump;
	/// <summary>
	/// Either +1 (right) or -1 (left). Jump flips it before each leap, so leaps alternate
	/// direction.
	/// </summary>
	private int				jumpDirection			= 1;
	/// <summary>
	/// While true, bullets do no damage. hitCopper sets it for 0.7 s after each hit.
	/// </summary>
	private bool			hit;

	// Use this for initialization
	private void Start() {
		// The world position of the screen's top-right corner, taken from the main camera.
		Vector3 screen	= Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));

		// Starts 4 units in from the right edge and 2 units below the top.
		transform.position	= new Vector3(screen.x - 4, screen.y - 2, transform.position.z);

		jump							= false;
		hit								= false;
		firingPrimary					= false;
		firingSecondary					= false;
		hitPoints						+= (5 * GameVars.difficulty);
		cTorso							= GameObject.Find("CopperTorso");
		cLegs							= GameObject.Find("CopperLegs");
		alive							= true;
		
		// The coroutine waits 0.5 s and then starts the attack timers.
		StartCoroutine(startAttacking());
	}

	private IEnumerator startAttacking() {
		yield return new WaitForSeconds(0.5f);

		initAttack();
	}

	/// <summary>
	/// Cancels all three repeating invokes. Attacks stay stopped until initAttack is called again.
	/// </summary>
	public void stopAttack() {
		CancelInvoke("Jump");
		CancelInvoke("firePrimary");
		CancelInvoke("fireSecondary");
	}

	public void initAttack() {
		float jumpInterval		= 0;
		float fireInterval		= 0;

		hit				= false;
		// Each call picks new random periods, so the jump and fire rhythms change every time
		// attacks resume.
		jumpInterval				= Random.Range(1.5f, 2.5f);
		fireInterval				= Random.Range(1f, 1.5f);

		InvokeRepeating("Jump", jumpInterval, jumpInterval);
		InvokeRepeating("firePrimary", fireInterval, fireInterval);
	}

	// Update is called once per frame
	private void Update() {
		if(jump) {
			// A leap continues while the boss is still inside its band: leftward leaps stop once x
			// drops below screenRef.x - 8, and rightward leaps stop once x passes screenRef.x - 4.
			if(((jumpDirection == -1 && transform.position.x >= Camera.main.GetComponent<Level>().screenRef.x - 8)
			|| (jumpDirection == 1 && transform.position.x <= Camera.main.GetComponent<Level>().screenRef.x - 4))) {
				// Moves 18 units/s sideways and 50 units/s up, scaled by frame time. At 60 fps
				// that is about 0.3 units across and 0.83 units up per frame.
				transform.position = new Vector3(transform.position.x + (jumpDirection * 18) * Time.deltaTime, transform.position.y + 50 * Time.deltaTime, transform.position.z);
			} else {
				jump = false;
			}
		}
	}

	private void firePrimary() {
		cTorso.GetComponent<CopperTorso>().playPrimary();
	}

	/// <summary>
	/// Halts the timers, and if the last leap went right, forces a leftward one. Because Jump flips
	/// the direction, setting -1 first makes the leap go right.
	/// </summary>
	private void fireSecondary() {
		stopAttack();
		if(jumpDirection == 1) {
			jumpDirection = -1;
			Jump();
		}

		hit			= true;
	}

	public void firePrimaryRocket() {
		if(!GameVars.paused && alive) {
			// Adding the width and then subtracting it again leaves the spawn point 2 units left
			// of the boss, at z -2.
			float x = transform.position.x + renderer.bounds.size.x;
			float y = transform.position.y;
			GameObject rocket = Instantiate(Resources.Load("Prefabs/Level3/Copper Fire", typeof(GameObject)), new Vector3((x - renderer.bounds.size.x - 2.0f), y, -2.0f), Quaternion.identity) as GameObject;

			// Plays the animator state chosen by CopperCharge's colour setters.
			rocket.GetComponent<Animator>().Play(CopperPrimaryColor);
		}
	}

	public void fireSecondaryRocket() {
		if(!GameVars.paused && alive) {
			float x = transform.position.x + renderer.bounds.size.x;
			float y = transform.position.y;

			Instantiate(Resources.Load("Prefabs/Level3/CopperSecondary", typeof(GameObject)), new Vector3((x - renderer.bounds.size.x - 2.0f), y, -2.0f), Quaternion.identity);
		}		
	}

	private void Jump() {
		if(!GameVars.paused && hitPoints > 0) {
			jump = true;
			// Skipped when paused or dead. The flip makes consecutive leaps alternate direction.
			jumpDirection *= -1;
			cLegs.GetComponent<Animator>().Play("CopperLegsJump");
			cTorso.GetComponent<CopperTorso>().playPrimary();
			float jumpInterval = Random.Range(1.5f, 2.5f);
			// Replaces the repeating Jump with a new random period, so the leap that just started
			// resets the timer.
			CancelInvoke("Jump");
			InvokeRepeating("Jump", jumpInterval, jumpInterval);		
		}
	}

	private void OnTriggerEnter2D(Collider2D collision) {
		// One hit point per bullet. Further bullets are ignored while hit is true or once the boss
		// is at zero.
		if(!hit && collision.gameObject.CompareTag("PlayerBullet") && hitPoints > 0) {
			hitPoints--;
			GetComponent<AudioSource>().Play();

			// The damage animation is skipped during a secondary attack so it does not cut that
			// animation short.
			if(!firingSecondary) {
				cTorso.GetComponent<CopperTorso>().playDamage();
			}

			// On death: mark dead, tell Level, spawn the corpse prefab at the same spot, then
			// destroy this object.
			if(hitPoints <= 0) {
				alive = false;
				GameObject.Find("Main Camera").GetComponent<Level>().killBoss();
				Instantiate(Resources.Load("Prefabs/Level3/CopperDead", typeof(GameObject)), new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
				Destroy(gameObject);
			}

			StartCoroutine(hitCopper());
		}
	}

	private IEnumerator hitCopper() {
		hit = true;
		yield return new WaitForSeconds(0.7f);
		hit = false;
	}
}
