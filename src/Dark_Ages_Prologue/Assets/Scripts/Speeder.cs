/*
 * A Ship with random tracking speeds and three-shot bursts every 0.6 to 1.2 seconds. It plays a
 * fire animation with each shot and spawns two explosions when it dies.
 */
using UnityEngine;

public class Speeder : Ship
{
    public Speeder()
    {
    }

    public override void Start()
    {
        totalProjectiles = 3;
        trackingSpeedX = Random.Range(0.5f, 5.5f);
        trackingSpeedY = Random.Range(0.5f, 2.5f);
        minInterval = 0.6f;
        maxInterval = 1.2f;
        intervalWaitTime = 0.1f;
        activeStartPosition = 5.5f;
        // These fields are set first because Ship.Start copies totalProjectiles into
        // burstProjectiles.
        base.Start();
    }

    public override void Update()
    {
        base.Update();
    }

    public override void fireProjectile()
    {
        if (!GameVars.paused) {
            base.fireProjectile();
            transform.GetComponent<Animator>().Play("SpeederFire");
        }
    }

    public override void killEnemy()
    {
        GameVars.addPoints(pointValue,"Enemy",name,deathMethod);
        Instantiate(Resources.Load("Effects/Rocket Explosion2", typeof(GameObject)),
              new Vector3(transform.position.x, transform.position.y, transform.position.z),
              Quaternion.identity);
        Instantiate(Resources.Load("Effects/Ship Piece Explosion3", typeof(GameObject)),
              new Vector3(transform.position.x, transform.position.y, transform.position.z),
              Quaternion.identity);
        // This only marks the speeder as dead after awarding points and spawning effects; the
        // object is not destroyed here.
        alive = false;
    }
}
