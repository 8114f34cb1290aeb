/*
 * An enemy that fires a single projectile, loaded by name from the current level's prefab folder.
 * It fires once the player comes within a random distance, or when a player bullet first hits it.
 */
using UnityEngine;

public class Spitter : Enemy
{
    private bool firing;
    private float distance;
    public string animationToPlay;
    public string projectileName;
    public int disMin = 14;
    public int disMax = 21;

    public Spitter()
    {
    }

    public override void Start()
    {
        firing = false;
        // The integer Range excludes its maximum, so the default values give a distance from 14 to
        // 20.
        distance = Random.Range(disMin, disMax);
        base.Start();
    }

    public override void Update()
    {
        base.Update();
        if (!GameVars.paused) {
            if ((GameVars.Player.transform.position.x >= (transform.position.x - distance)) && !firing) {
                // With an animation set, this branch only plays that animation each frame, because
                // firing is changed only inside fireProjectile.
                if (animationToPlay != string.Empty) {
                    GetComponent<Animator>().Play(animationToPlay);
                } else {
                    fireProjectile();
                }
            }
        }
    }

    internal override void OnTriggerEnter2D (Collider2D collision)
    {
        if (!firing && collision.gameObject.CompareTag("PlayerBullet")) {
            fireProjectile();
        }
        base.OnTriggerEnter2D(collision);
    }

    public void fireProjectile()
    {
        if (!GameVars.paused) {
            firing = true;
            // For example, level 3 with projectileName X loads Prefabs/Level3/X.
            Instantiate(Resources.Load("Prefabs/Level" + GameVars.currentLevel + "/" + projectileName, typeof(GameObject)),
                  new Vector2(transform.position.x, transform.position.y),
                  Quaternion.identity);
        }
    }
}
