/*
 * Returns its object to the pool once it has been active for DestroyTime seconds, with Timer
 * counting up in Update. A "BOX" object that times out also plays the not-taken sound. Touching
 * the Player, or for "BOX" a bullet hit, resets Timer so the countdown starts over. With Detach
 * set, children are detached every frame.
 */
using UnityEngine;

public class Time_Destroy : MonoBehaviour
{
    public float Timer;
    public float DestroyTime = 1;
    bool yokEt;

    public bool Detach;

    // Use this for initialization
    void Start()
    {
        yokEt = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (gameObject.activeSelf)
        {
            Timer += Time.deltaTime;

            // yokEt is set true every frame, so the false written in OnTriggerEnter holds only
            // until the next Update; the Timer = 0 there is what delays the despawn.
            yokEt = true;
            if (Detach && yokEt)
            {
                transform.DetachChildren();
            }
            if (Timer >= DestroyTime && yokEt)
            {
                if (gameObject.tag == "BOX")
                {
                    Sesler.instance.Box_NotTake();
                }

                // Zeroing Timer before Despawn means the count starts from 0 if the object becomes
                // active again.
                Timer = 0;
                yokEt = false;
                Pool.instance.Despawn(transform);
            }
        }
    }

    void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.tag == "Player")
        {
            Timer = 0;
            yokEt = false;

            if (
                gameObject.tag == "BoxHeal"
                || gameObject.tag == "BoxShield"
                || gameObject.tag == "BoxInvisible"
                || gameObject.tag == "BoxSpeed"
                || gameObject.tag == "BoxTripleCapraz"
                || gameObject.tag == "BoxTriple"
                || gameObject.tag == "BoxDoubleFire"
                || gameObject.tag == "BoxBoss"
                || gameObject.tag == "BoxHızDüsürme"
                || gameObject.tag == "BoxNoShield"
                || gameObject.tag == "BoxBoomMeteor"
                || gameObject.tag == "BoxMeteorSpeed"
                || gameObject.tag == "BoxSönükAtes"
                || gameObject.tag == "BoxNoTeleport"
                || gameObject.tag == "BoxAtesAzaltma"
                || gameObject.tag == "BoxToxic"
                || gameObject.tag == "BoxWater"
                || gameObject.tag == "BoxFrost"
                || gameObject.tag == "BoxLighting"
            )
            {
                Timer = 0;
                yokEt = false;
            }
        }
        else if (otherObject.tag == "Bullet")
        {
            // With DestroyTime 5, a bullet hitting a BOX at 4 seconds gives it another full 5
            // seconds.
            if (gameObject.tag == "BOX")
            {
                Timer = 0;
                yokEt = false;
            }
        }
    }
}
