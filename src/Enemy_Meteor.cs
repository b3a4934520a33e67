/*
 * Drives a pooled meteor's collisions and keeps Game_Controller.instance.MevcutMeteor in step. The
 * count drops by one when the meteor is cleared by SkillDurum, passes z = -15, is shot, hits the
 * shield, or hits the player on a non-final life. A shot meteor can drop a box from GoodBox or
 * BadBox, but only while its z is 10 or less. Tutorial mode replaces scoring with HowToPlay wave
 * steps and a fixed drop chance.
 */
using UnityEngine;

public class Enemy_Meteor : MonoBehaviour
{
    public static Enemy_Meteor instance;

    float x, y, z;
    /// <summary>
    /// This rotation is given to every box spawned from this meteor.
    /// </summary>
    Quaternion rot = Quaternion.Euler(45f, 0f, 180f);

    public Transform Boom_Meteor;
    public Transform Boom_Player;
    public Transform[] GoodBox;
    public Transform[] BadBox;

    /// <summary>
    /// Holds results of the int Random.Range overload, so the equality tests against whole numbers
    /// are exact.
    /// </summary>
    float random;

    public Transform ShieldEffect;
	
	void Start ()
    {
        instance = this;
        ChangeScale.instance.Change(transform);
    }

    void Update ()
    {
        // The else keeps the two removal cases from both lowering MevcutMeteor in the same frame.
        if (Game_Controller.instance.SkillDurum)
        {
            Pool.instance.Despawn(transform);
            Game_Controller.instance.MevcutMeteor--;
        }
        else if (transform.position.z <= -15f)
        {
            Game_Controller.instance.MevcutMeteor--;
            Pool.instance.Despawn(transform);
        }
    }

    void OnTriggerEnter(Collider otherObject)
	{
        if (otherObject.tag == "Bullet")
        {
            // The sound and explosion come before the mode branch, so every bullet hit gets them.
            Sesler.instance.MeteorDemolish(transform.position);
            Pool.instance.Spawn(Boom_Meteor, otherObject.transform.position, otherObject.transform.rotation);

            if (HowToDurum.instance.isHowToPlay)
            {
                if (HowToPlay.instance.Wave == 4)
                {
                    HowToPlay.instance.WaveKontrol(5);
                }

                else if (HowToPlay.instance.Wave == 5)
                {
                    if (transform.position.z <= 10f)
                    {
                        // Int Random.Range excludes its maximum and gives 1 to 4: 1 drops a good
                        // box, 2 a bad box, and 3 or 4 nothing, so each box has a 25% chance.
                        random = Random.Range(1, 5);

                        if (random == 1)
                        {
                            Sesler.instance.Box_Spawn();
                            // Random.Range(0, Length) can pick any element of the array.
                            Pool.instance.Spawn(GoodBox[Random.Range(0, GoodBox.Length)], otherObject.transform.position, rot);
                        }

                        else if (random == 2)
                        {
                            Sesler.instance.Box_Spawn();
                            Pool.instance.Spawn(BadBox[Random.Range(0, BadBox.Length)], otherObject.transform.position, rot);
                        }
                    }
                }

                else if (HowToPlay.instance.Wave >= 7)
                {
                    // From Wave 7 on, tutorial meteor kills also feed SpecialStroke.sayac.
                    SpecialStroke.sayac++;
                }
            }

            else
            {
                Player_Controller.Score += 100;
                SpecialStroke.sayac++;
                Game_Controller.instance.Zorluk();
                TriflesAchievements.instance.MeteorPatlatma();

                if (transform.position.z <= 10f)
                {
                    // A roll of 1 to 100 where 1 to 8 drops a box gives an 8% drop chance; the
                    // second roll of 1 or 2 splits it into 4% good and 4% bad.
                    random = Random.Range(1, 101);

                    if (random >= 1 && random <= 8)
                    {
                        random = Random.Range(1, 3);
                        
                        if(random == 1)
                        {
                            Sesler.instance.Box_Spawn();
                            Pool.instance.Spawn(GoodBox[Random.Range(0, GoodBox.Length)], otherObject.transform.position, rot);
                        }

                        else
                        {
                            Sesler.instance.Box_Spawn();
                            Pool.instance.Spawn(BadBox[Random.Range(0, BadBox.Length)], otherObject.transform.position, rot);
                        }
                    }
                }
            }
            
            // The bullet and the meteor both go back to the pool, and the live meteor count drops
            // by one.
            Pool.instance.Despawn(otherObject.transform);
            Pool.instance.Despawn(transform);
            Game_Controller.instance.MevcutMeteor -= 1;
        }

        else if (otherObject.tag == "Player")
        {
            if (HowToDurum.instance.isHowToPlay)
            {
                // In the tutorial, touching the player only removes the meteor, with the shield
                // effect at the player's position; no life is lost.
                Pool.instance.Despawn(transform);
                Game_Controller.instance.MevcutMeteor--;
                Pool.instance.Spawn(ShieldEffect, otherObject.transform.position, otherObject.transform.rotation);
            }

            else if (Player_Controller.Lives > 1)
            {
                Player_Controller.Lives--;
                Sesler.instance.TakenDamage_Voice();
                Pool.instance.Spawn(Boom_Player, otherObject.transform.position, otherObject.transform.rotation);
                Pool.instance.Despawn(transform);
                Game_Controller.instance.MevcutMeteor -= 1;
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
            if (HowToDurum.instance.isHowToPlay)
            {
                // A shield block during tutorial Wave 3 moves the tutorial on to wave 4.
                if (HowToPlay.instance.Wave == 3)
                {
                    HowToPlay.instance.WaveKontrol(4);
                }

                Sesler.instance.Kalkan_Fx();
                Pool.instance.Despawn(transform);
                Game_Controller.instance.MevcutMeteor -= 1;
                Pool.instance.Spawn(ShieldEffect, transform.position, transform.rotation);
            }

            else
            {
                // Outside the tutorial, a shield block counts toward the meteor achievement and
                // costs one shield life.
                TriflesAchievements.instance.MeteorPatlatma();
                Shield.instance.Lives--;
                Sesler.instance.Kalkan_Fx();
                Pool.instance.Despawn(transform);
                Game_Controller.instance.MevcutMeteor -= 1;
                Pool.instance.Spawn(ShieldEffect, transform.position, transform.rotation);
            }
        }
    }
}
