/*
 * A companion that stays 3 units behind the player on x while bobbing up and down between randomly
 * chosen bounds, dragging the SamsonShield object with it. A hit from anything outside the exempt
 * tags, while the player is not blinking, removes its single hit point. At zero hit points it
 * spawns a death effect, kills the player, resets the shield and restores the point. Once
 * GameVars.ending is set, its collider is switched off.
 */
using System;
using UnityEngine;

public class NPC : MonoBehaviour
{
    GameObject Player;
    float maxHeight;
    float minHeight;
    GameObject shield;
    int direction = 1;
    int hitPoints = 1;

    // Use this for initialization
    void Start()
    {
        // The upper bound is drawn between 0 and about 1.76 and the lower bound between about
        // -2.33 and 0.
        maxHeight = UnityEngine.Random.Range(0, 1.756893f);
        minHeight = UnityEngine.Random.Range(-2.333273f, 0);
        shield = GameObject.Find("SamsonShield");
    }

    // Update is called once per frame
    void Update()
    {
        //Disable collider if game is over so that samson can't be killed
        if (GameVars.ending)
        {
            if (GetComponent<Collider2D>().enabled)
            {
                GetComponent<Collider2D>().enabled = false;
            }
        }
    }

    internal virtual void OnTriggerEnter2D(Collider2D collision)
    {
        if (!GameVars.Player.GetComponent<PlayerController>().blinking)
        {
            // Player bullets, the player, pickups, shields and invincible objects never cost a hit
            // point.
            if (!collision.gameObject.CompareTag("PlayerBullet") && !collision.gameObject.CompareTag("Player") && !collision.gameObject.CompareTag("Pickup") &&
                !collision.gameObject.CompareTag("Shield") && !collision.gameObject.CompareTag("Invincible"))
            {
                hitPoints--;
            }
        }
    }

    void LateUpdate()
    {
        if (GameVars.paused == false)
        {
            // For example, rising past a maxHeight of 1.2 flips it downward and rolls new bounds,
            // so each sweep covers a different range at one unit per second.
            if (transform.position.y > maxHeight)
            {
                maxHeight = UnityEngine.Random.Range(0.0f, 1.756893f);
                minHeight = UnityEngine.Random.Range(-2.333273f, 0);
                direction = -1;
            }
            else if (transform.position.y < minHeight)
            {
                maxHeight = UnityEngine.Random.Range(0.0f, 1.756893f);
                minHeight = UnityEngine.Random.Range(-2.333273f, 0);
                direction = 1;
            }
            // X is locked to the player every frame, and only y is integrated.
            transform.position = new Vector3(GameVars.Player.transform.position.x - 3, transform.position.y + direction * Time.deltaTime, transform.position.z);
            shield.transform.position = new Vector3(transform.position.x, transform.position.y, shield.transform.position.z);
            // Death is resolved here, so a hit taken while paused only takes effect after
            // unpausing.
            if (hitPoints <= 0)
            {
                Instantiate(Resources.Load("Prefabs/Level7/SamsonDeath", typeof(GameObject)), new Vector3(transform.position.x + 4, transform.position.y, transform.position.z), Quaternion.identity);
                GameObject.Find("Player").GetComponent<PlayerController>().killPlayer();
                GameObject.Find("SamsonShield").GetComponent<SamsonShield>().resetShield();
                // The hit point is restored so the companion carries on after the player is
                // killed.
                hitPoints = 1;
            }
        }
    }
}
