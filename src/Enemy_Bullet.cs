/*
 * Moves a pooled enemy bullet along its local forward axis each frame and applies its hits. It
 * goes back to the Pool when SkillDurum is set or when it leaves the box x in (-8, 8), z in (-15,
 * 20). On contact it damages the player or the shield and ignores other enemies.
 */
using UnityEngine;

public class Enemy_Bullet : MonoBehaviour
{
    public static Enemy_Bullet instance;

    public float BulletSpeed;
    public Transform Boom_Player;

    private Transform MyTransform;
    private float Hareket;
    public Transform ShieldEffect;
    
    void Start ()
    {
        instance = this;
        MyTransform = transform;
    }

    
	void Update ()
    {
        if (Game_Controller.instance.SkillDurum)
        {
            Pool.instance.Despawn(transform);
        }

        // The bounds are inclusive: a bullet at x = 8.0 or z = -15.0 is already removed.
        if(transform.position.x <= -8f || transform.position.x >= 8f)
        {
            Pool.instance.Despawn(transform);
        }

        if (transform.position.z <= -15f || transform.position.z >= 20f)
        {
            Pool.instance.Despawn(transform);
        }

        // Distance per frame is speed times frame time, so BulletSpeed 10 at a deltaTime of 0.02
        // moves the bullet 0.2 units.
        Hareket = BulletSpeed * Time.deltaTime;
        MyTransform.Translate(Vector3.forward * Hareket);
	}


	void OnTriggerEnter(Collider otherObject)
	{
        if (otherObject.tag == "Player")
        {
            // In the tutorial a hit plays the damage effect and sound but leaves Lives unchanged.
            if(HowToDurum.instance.isHowToPlay)
            {
                Pool.instance.Spawn(Boom_Player, transform.position, Quaternion.identity);
                Sesler.instance.TakenDamage_Voice();
                Pool.instance.Despawn(transform);
            }

            else if (Player_Controller.Lives > 1)
            {
                Player_Controller.Lives--;
                Sesler.instance.TakenDamage_Voice();
                Pool.instance.Spawn(Boom_Player, transform.position, Quaternion.identity);
                Pool.instance.Despawn(transform);
            }

            else
            {
                Player_Controller.Lives--;
                Sesler.instance.GameOver_Voice();
                Death.instance.ReklamGecis = true;
                Death.instance.ReklamHak--;
            }
        }

        else if (otherObject.tag == "Enemy")
        {
            return;
        }

        else if (otherObject.tag == "Kalkan")
        {
            // The shield loses a life only outside the tutorial.
            if (!HowToDurum.instance.isHowToPlay)
            {
                Shield.instance.Lives--;
            }
            
            Sesler.instance.Kalkan_Fx();
            Pool.instance.Despawn(transform);
            Pool.instance.Spawn(ShieldEffect, transform.position, transform.rotation);
        }
    }
}
