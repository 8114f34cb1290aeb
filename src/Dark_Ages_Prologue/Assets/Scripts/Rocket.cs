/*
 * A rocket that sits dormant, with its collider off, until the player comes within 16 units on x.
 * It then launches leftward, drifting vertically toward the side the player was on at that moment.
 * Hitting the player, a shield, a player bullet, an NPC or an invincible object spawns an
 * explosion, awards points and removes the rocket.
 */
using UnityEngine;

public class Rocket : Projectile
{
    /// <summary>
    /// The vertical sign is fixed at activation: -1 for down, 1 for up, or 0 if the heights match,
    /// which makes the rocket fly straight.
    /// </summary>
    internal int direction;
    internal int pointValue = 1;

    public Rocket()
    {
    }

    public override void Start()
    {
        isactive = false;
        // Vertical speed is speed/2.5, so a speed of 5 moves the rocket 5 units left and 2 units
        // up or down per second.
        speed = Random.Range(4.5f, 6f);
        collider2D.enabled = false;
    }

    public override void Update()
    {
        if ((!GameVars.paused) && (!isactive) && GameVars.Player) {
            // This is true once the player is at most 16 units left of the rocket, and the
            // isactive check above makes it run only once.
            if (GameVars.Player.transform.position.x >= (transform.position.x - 16)) {
                isactive = true;   
                GetComponent<AudioSource>().Play();
                if (transform.position.y > GameVars.Player.transform.position.y)  {
                    direction = -1;                
                }

                if (transform.position.y < GameVars.Player.transform.position.y) {
                    direction = 1;                
                }
                
                if (!collider2D.enabled) {
                    collider2D.enabled = true;
                }
            }               
        }

        if ((!GameVars.paused) && (isactive)) {    
            transform.position = new Vector3(transform.position.x - speed * Time.deltaTime, 
                                           transform.position.y + (direction * (speed / 2.5f)) * Time.deltaTime, 
                                           0);     
        }         
    }

    public override void OnTriggerEnter2D (Collider2D collision)
    {
        if ((collision.gameObject.CompareTag("Player")) || 
            (collision.gameObject.CompareTag("Shield")) || 
            (collision.gameObject.CompareTag("PlayerBullet")) || 
            (collision.gameObject.CompareTag("NPC")) || 
            (collision.gameObject.CompareTag("Invincible")))
        {            
            Instantiate(Resources.Load("Effects/Rocket Explosion2", typeof(GameObject)), 
                  new Vector2(transform.position.x, transform.position.y), 
                  Quaternion.identity);
            
            GameVars.addPoints(pointValue,"Enemy",name,deathMethod);
            killProjectile();
        }
    }
}
