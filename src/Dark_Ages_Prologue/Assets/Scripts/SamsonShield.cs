/*
 * Tracks a four-hit shield. Each qualifying hit hides the shield and lowers hitPoints, and 0.3
 * seconds later the shield reappears with a more damaged animation until it is used up. Hits also
 * play Samson's hurt animation and add to SamsonHits on the Level7 component of the main camera,
 * and resetShield restores full strength.
 */
using UnityEngine;

public class SamsonShield : MonoBehaviour
{
    public int hitPoints = 4;

    public SamsonShield()
    {
    }

    void Start()
    {
    }

    void Update()
    {
        if (GameVars.ending && collider2D.enabled) {
            collider2D.enabled = false;
        }
    }

    public void resetShield()
    {
        hitPoints = 4;
        transform.GetComponent<Animator>().Play("SamsonShieldA");
        collider2D.enabled = true;
        renderer.enabled = true;
    }

    internal virtual void OnTriggerEnter2D (Collider2D collision)
    {
        // Hits are ignored while the player is blinking and for the listed friendly or neutral
        // tags, so only other objects cost the shield a hit.
        if ((!GameVars.Player.GetComponent<PlayerController>().blinking) &&
            (!collision.gameObject.CompareTag("PlayerBullet")) &&
            (!collision.gameObject.CompareTag("Player")) &&
            (!collision.gameObject.CompareTag("NPC")) &&
            (!collision.gameObject.CompareTag("Shield")) &&
            (!collision.gameObject.CompareTag("Pickup")) &&
            (!collision.gameObject.CompareTag("Invincible")))
        {
            GetComponent<AudioSource>().Play();
            hitPoints--;
            // Hiding the shield and disabling its collider blocks further hits until
            // activateShield restores them.
            InvokeRepeating("activateShield", 0.3f, 0.3f);
            renderer.enabled = false;
            collider2D.enabled = false;
            GameObject.Find("Samson").GetComponent<Animator>().Play("SamsonHurt");
            Camera.main.GetComponent<Level7>().SamsonHits++;
        }
    }

    internal void activateShield()
    {
        // While paused, nothing is cancelled, so the call repeats every 0.3 seconds until the game
        // is unpaused. At 1 or fewer hit points neither branch runs, and the shield stays hidden.
        if (!GameVars.paused) {
            if (hitPoints == 3) {
                renderer.enabled = true;
                collider2D.enabled = true;
                transform.GetComponent<Animator>().Play("SamsonShieldB");
            }

            if (hitPoints == 2) {
                renderer.enabled = true;
                collider2D.enabled = true;
                transform.GetComponent<Animator>().Play("SamsonShieldC");
            }

            CancelInvoke("activateShield");
        }
    }
}
