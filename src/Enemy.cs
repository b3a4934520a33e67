/*
 * Handles a pooled robot enemy's trigger contacts and its removal. OnTriggerEnter branches on the
 * other collider's tag: bullets destroy the robot, the player and the shield take damage, and
 * other enemies are ignored. Outside tutorial mode (HowToDurum.instance.isHowToPlay false), kills
 * add score, raise SpecialStroke.sayac and call the Game_Controller and achievement hooks. In
 * tutorial mode they only step HowToPlay waves. Each removal path shown calls DeSpawnEnemy, which
 * lowers the Game_Controller counter matching the robot's tag and then hands the robot back to the
 * Pool.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{

    /// <summary>
    /// Each Enemy assigns itself in Start, so this holds whichever robot started last.
    /// </summary>
    public static Enemy instance;

    public Transform Boom_Enemy;
    public Transform Boom_Player;
    public Transform ShieldEffect;

    void Start ()
    {
        instance = this;
    }



    void Update ()
    {
        // While SkillDurum is set, every robot whose Update runs is removed through DeSpawnEnemy,
        // so its type counter is lowered too.
        if (Game_Controller.instance.SkillDurum)
        {
            DeSpawnEnemy();
        }
    }

    void OnTriggerEnter (Collider otherObject)
    {
        if (otherObject.tag == "Bullet")
        {
            if (HowToDurum.instance.isHowToPlay)
            {
                // These are two separate checks, so the Wave 7 test sees whatever value
                // WaveKontrol(7) left in Wave for this same hit.
                if (HowToPlay.instance.Wave == 6)
                {
                    HowToPlay.instance.WaveKontrol(7);
                }
                
                if (HowToPlay.instance.Wave == 7)
                {
                    SpecialStroke.sayac++;
                }
            }

            else
            {
                // Each robot kill outside the tutorial is worth 100 points.
                Player_Controller.Score += 100;
                SpecialStroke.sayac++;
                Game_Controller.instance.Zorluk();
                TriflesAchievements.instance.RobotPatlatma();
            }

            // The explosion appears where the bullet was, and both the bullet and the robot go
            // back to the pool.
            Pool.instance.Spawn(Boom_Enemy, otherObject.transform.position, otherObject.transform.rotation);
            Pool.instance.Despawn(otherObject.transform);
            Pool.instance.Despawn(transform);
            DeSpawnEnemy();
            Sesler.instance.RobotDemolish(transform.position);
        }

        else if (otherObject.tag == "Player")
        {
            if (HowToDurum.instance.isHowToPlay)
            {
                Pool.instance.Despawn(transform);
                Pool.instance.Spawn(ShieldEffect, transform.position, transform.rotation);
                DeSpawnEnemy();
            }

            else if (Player_Controller.Lives > 1)
            {
                Player_Controller.Lives--;
                Sesler.instance.TakenDamage_Voice();
                Pool.instance.Spawn(Boom_Player, transform.position, Quaternion.identity);
                DeSpawnEnemy();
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
            // Robots touching each other have no effect.
            return;
        }

        else if (otherObject.tag == "Kalkan")
        {
            // Shield lives drop only outside the tutorial; the sound, effect and removal happen in
            // both modes.
            if (!HowToDurum.instance.isHowToPlay)
            {
                Shield.instance.Lives--;
            }

            Sesler.instance.Kalkan_Fx();
            Pool.instance.Despawn(transform);
            Pool.instance.Spawn(ShieldEffect, transform.position, transform.rotation);
            DeSpawnEnemy();
        }
    }


    public void DeSpawnEnemy()
    {
        // The tag selects the counter: a robot tagged Robot2SAG lowers Robot2SagMev by one. A tag
        // matching none of these branches leaves every counter unchanged and skips the Despawn
        // call.
        if (gameObject.tag == "Robot1SAG")
        {
            Game_Controller.instance.Robot1SagMev--;
            Pool.instance.Despawn(transform);
        }

        else if (gameObject.tag == "Robot1SOL")
        {
            Game_Controller.instance.Robot1SolMev--;
            Pool.instance.Despawn(transform);
        }

        else if (gameObject.tag == "Robot2SOL")
        {
            Game_Controller.instance.Robot2SolMev--;
            Pool.instance.Despawn(transform);
        }

        else if (gameObject.tag == "Robot2SAG")
        {
            Game_Controller.instance.Robot2SagMev--;
            Pool.instance.Despawn(transform);
        }

        else if (gameObject.tag == "Robot5SOL")
        {
            Game_Controller.instance.Robot5SolMev--;
            Pool.instance.Despawn(transform);
        }

        else if (gameObject.tag == "Robot5SAG")
        {
            Game_Controller.instance.Robot5SagMev--;
            Pool.instance.Despawn(transform);
        }

        else if(gameObject.tag == "Robot9TOP")
        {
            Game_Controller.instance.Robot9TurnTopMev--;
            Pool.instance.Despawn(transform);
        }

        else if(gameObject.tag == "Robot9DOWN")
        {
            Game_Controller.instance.Robot9GoDownMev--;
            Pool.instance.Despawn(transform);
        }
    }
}
