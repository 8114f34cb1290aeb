/*
 * An enemy ship that wakes once the player is within 16 units to its left, then moves along x at
 * trackingSpeedX and eases vertically toward the player's height. Once active, it fires in bursts:
 * fireProjectile schedules itself, firing burstProjectiles shots 0.2 seconds apart and then
 * waiting a random interval between minInterval and maxInterval.
 */
using UnityEngine;

public class Ship : Enemy
{
    internal float trackingSpeedX;
    internal bool firing;
    internal int totalProjectiles;
    internal int burstProjectiles;
    internal float minInterval;
    internal float maxInterval;
    internal float intervalWaitTime;
    internal float firingInterval;
    internal float trackingSpeedY = 2f;

    public Ship()
    {
    }

    public override void Start()
    {
        base.Start();
        // Subclasses set totalProjectiles before calling this, so the burst size is kept here for
        // refilling after each burst.
        burstProjectiles = totalProjectiles;
        collider2D.enabled = false;
    }

    public override void Update()
    {
        if (!GameVars.paused) {
            if (GameVars.Player) {
                if (GameVars.Player.transform.position.x >= (transform.position.x - 16)) {
                    isactive = true;
                    float newX = transform.position.x + trackingSpeedX * Time.deltaTime;
                    float newY = transform.position.y;

                    if (transform.position.y > GameVars.Player.transform.position.y) {
                        newY = transform.position.y - trackingSpeedY * Time.deltaTime;
                    }

                    if (transform.position.y < GameVars.Player.transform.position.y) {
                        newY = transform.position.y + trackingSpeedY * Time.deltaTime;
                    }

                    transform.position = new Vector3(newX, newY, transform.position.z);

                    if (!collider2D.enabled) {
                        collider2D.enabled = true;
                    }
                }
            }

            // This schedules a first shot on every frame until fireProjectile sets firing, and its
            // CancelInvoke then drops all of those pending calls.
            if (isactive && !firing) {
                firingInterval = Random.Range(minInterval, maxInterval);
                InvokeRepeating("fireProjectile", intervalWaitTime, firingInterval);
            }
        }
    }

    public virtual void fireProjectile()
    {
        if (!GameVars.paused) {
            firing = true;
            // Each shot cancels its own repeat and schedules the next one. With a burst of 3, the
            // first two shots leave 2 and then 1, each followed by a 0.2 second wait. The third
            // shot reaches 0, refills to 3 and waits a new random interval.
            CancelInvoke("fireProjectile");
            totalProjectiles--;
            Instantiate(Resources.Load("Effects/Bad Guy Laser Fire 1", typeof(GameObject)),
                  new Vector2(transform.position.x, transform.position.y),
                  Quaternion.identity);

            if (totalProjectiles > 0) {
                InvokeRepeating("fireProjectile", 0.2f, 0.2f);
            } else {
                totalProjectiles = burstProjectiles;
                firingInterval = Random.Range(minInterval, maxInterval);
                InvokeRepeating("fireProjectile", firingInterval, firingInterval);
            }
        }
    }
}
