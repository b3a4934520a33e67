/*
 * Applies the box the ship touches, then returns the box to the Pool, plays the good or bad voice,
 * counts bad boxes for achievements, and moves tutorial wave 5 to wave 6. Each timed box goes
 * through Timed, which first calls Undo, so only one timed effect holds at once, then sets timer
 * to Duration. Update counts timer down by frame time and calls Undo when it reaches zero. Heal,
 * Shield, Invisible, Boss, BoomMeteor and MeteorSpeed are not timed.
 */
using UnityEngine;

/// <summary>
/// Takes the power-ups the ship touches: a voice for each, a count for the bad ones, and their
/// effect, at once or for Duration seconds. A new timed power-up first undoes the one before.
/// </summary>
public class BoxSettings : MonoBehaviour
{
    public static BoxSettings instance;
    public static float SpeedValue;
    public bool noTeleport;

    public float Duration;
    public float SpeedChange;
    public float FireRateChange;
    /// <summary>
    /// A timer above 0 means a timed effect is running; 0 means none is.
    /// </summary>
    float timer;
    /// <summary>
    /// Records that SkillBoxActive was called, so Undo calls SkillBoxPassive only once, and only
    /// after it.
    /// </summary>
    bool noShield;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        // SpeedValue is static and would survive a scene reload, so a new game starts without it.
        SpeedValue = 0;
        noTeleport = false;
        noShield = false;
        timer = 0;
    }

    void Update()
    {
        // With Duration 10 at 60 frames a second, the timer reaches 0 or below after about 600
        // frames, and Undo runs once.
        if (timer > 0)
        {
            timer -= Time.deltaTime;
            if (timer <= 0)
            {
                Undo();
            }
        }
    }

    void OnTriggerEnter(Collider otherObject)
    {
        bool good = true;
        switch (otherObject.tag)
        {
            case "BoxHeal":
                // Lives is capped at 3: with 3 lives the box still counts as good but adds
                // nothing.
                if (Player_Controller.Lives < 3)
                {
                    Player_Controller.Lives++;
                }
                break;
            case "BoxShield":
                Shield.ShieldHave++;
                break;
            case "BoxInvisible":
                // This box has no effect here, but it is still taken, despawned and voiced as
                // good.
                break;
            case "BoxSpeed":
                Timed();
                SpeedValue = SpeedChange;
                break;
            case "BoxDoubleFire":
                Timed();
                Player_Weapon.instance.doubleShot = true;
                break;
            case "BoxTriple":
                Timed();
                Player_Weapon.instance.tripleShot = true;
                break;
            case "BoxTripleCapraz":
                Timed();
                Player_Weapon.instance.tripleShotCapraz = true;
                break;
            case "BoxToxic":
            case "BoxWater":
            case "BoxFrost":
            case "BoxLighting":
                Timed();
                // Substring(3) drops "Box", so "BoxToxic" sets WeaponType to "Toxic".
                Player_Weapon.instance.WeaponType = otherObject.tag.Substring(3);
                break;
            case "BoxBoss":
            case "BoxBoomMeteor":
            case "BoxMeteorSpeed":
                good = false;
                break;
            case "BoxHızDüsürme":
                good = false;
                Timed();
                // The slowdown is SpeedChange negated: with 3 set in the scene, SpeedValue becomes
                // -3.
                SpeedValue = -SpeedChange;
                break;
            case "BoxSönükAtes":
            case "BoxAtesAzaltma":
                good = false;
                Timed();
                Player_Weapon.instance.FireRate_Down = FireRateChange;
                break;
            case "BoxNoTeleport":
                good = false;
                Timed();
                noTeleport = true;
                break;
            case "BoxNoShield":
                good = false;
                Timed();
                noShield = true;
                Shield.instance.SkillBoxActive();
                break;
            // Any other tag returns before the despawn, so nothing else the ship touches is taken,
            // voiced or counted.
            default:
                return;
        }

        Pool.instance.Despawn(otherObject.transform);
        if (good)
        {
            Sesler.instance.GoodFeatures_Voice();
        }
        else
        {
            Sesler.instance.BadFeatures_Voice();
            TriflesAchievements.instance.BadBoxTake();
        }

        // Tutorial mission 5 is taking what is inside the box.
        if (HowToPlay.instance.Wave == 5)
        {
            HowToPlay.instance.WaveKontrol(6);
        }
    }

    void Timed()
    {
        // Undo clears all timed effects, not only the last one. A Toxic box after a DoubleFire box
        // therefore turns double fire off, sets Toxic, and restarts the full Duration.
        Undo();
        timer = Duration;
    }

    void Undo()
    {
        SpeedValue = 0;
        noTeleport = false;
        Player_Weapon.instance.doubleShot = false;
        Player_Weapon.instance.tripleShot = false;
        Player_Weapon.instance.tripleShotCapraz = false;
        // Every timed weapon effect is cleared, and WeaponType goes back to "NormalFire".
        Player_Weapon.instance.WeaponType = "NormalFire";
        Player_Weapon.instance.FireRate_Down = 0;
        // SkillBoxPassive runs only when a NoShield box actually set noShield.
        if (noShield)
        {
            noShield = false;
            Shield.instance.SkillBoxPassive();
        }
        timer = 0;
    }
}
