/*
 * Fires the player's shots from the pool at a rate-limited pace. Update checks fireBool, which
 * Player_Controller sets, and the cooldown, then dispatches on WeaponType to one method per ammo
 * type. Each of those picks a spread pattern from the shot flags or fires a single shot. Whichever
 * path runs sets nextFire and plays its sound.
 */
using UnityEngine;

public class Player_Weapon : MonoBehaviour
{
    public static Player_Weapon instance;
    public Transform shotSpawn;
    /// <summary>
    /// Extra delay added to every cooldown; a positive value slows all weapons and a negative one
    /// speeds them up.
    /// </summary>
    public float FireRate_Down;

    [Header("Default Fire")]
    public Transform DefaultFire_Pref;
    public float Default_fireRate;

    [Header("Toxic")]
    public Transform Toxic_Pref;
    public float Toxic_fireRate;

    [Header("Frost")]
    public Transform Frost_Pref;
    public float Frost_fireRate;

    [Header("Lighting")]
    public Transform Lighting_Pref;
    public float Lighting_fireRate;

    [Header("Water")]
    public Transform Water_Pref;
    public float Water_fireRate; 

    [Header("Double Fire")]
    public float Double_fireRate;
    /// <summary>
    /// These are passed straight to Pool.Spawn as rotations, so double shots ignore shotSpawn's own
    /// rotation.
    /// </summary>
    private Quaternion DoubleSol = Quaternion.Euler(0, -2, 0); // sola doğru 2 derece
    private Quaternion DoubleSag = Quaternion.Euler(0, 2, 0); // sağa doğru 2 derece

    [Header("Triple Fire")]
    public Transform TShotSpawn1;
    public Transform TShotSpawn2;
    public Transform TShotSpawn3;
    public float Triple_fireRate;
    private Quaternion TripleSol = Quaternion.Euler(0, -5, 0); // sola doğru 5 derece
    private Quaternion TripleSag = Quaternion.Euler(0, 5, 0); // sağa doğru 5 derece

    [Header("Weapon Control")]
    public string WeaponType;
    public bool fireBool;
    private float nextFire;

    /// <summary>
    /// The flags are checked in the order doubleShot, tripleShot, tripleShotCapraz, so if several
    /// are true the first one wins.
    /// </summary>
    public bool tripleShot;
    public bool tripleShotCapraz;
    public bool doubleShot;

    /// <summary>
    /// Overrides the inspector values, so each scene starts with single normal shots.
    /// </summary>
    void Start()
    {
        tripleShot = false;
        tripleShotCapraz = false;
        doubleShot = false;


        FireRate_Down = 0;

        WeaponType = "NormalFire";
    }

    void Awake()
    {
        instance = this;
    }

    void Update()
    {
        // Example: Default_fireRate 0.2 and FireRate_Down 0.1. A shot at t = 1.0 sets nextFire to
        // 1.2, so the next shot fires once Time.time exceeds 1.3.
        if (fireBool && Time.time > nextFire + FireRate_Down)
        {
            switch (WeaponType)
            {
                case "NormalFire":
                    NormalFire();
                    break;
                case "Toxic":
                    Toxic();
                    break;
                case "Frost":
                    Frost();
                    break;
                case "Lighting":
                    Lighting();
                    break;
                case "Water":
                    Water();
                    break;

                // Any unknown WeaponType string falls back to normal shots.
                default:

                    NormalFire();

                    break;
            }
        } 
    }


    // Silah tipleri
  

    public void NormalFire()
    {
        if (doubleShot)
            DoubleFire(DefaultFire_Pref);
        else if (tripleShot)
            TripleFire(DefaultFire_Pref);
        else if (tripleShotCapraz)
            TripleFireCapraz(DefaultFire_Pref);
        else
        {
            nextFire = Time.time + Default_fireRate; // bir atış ile diğeri arasındaki süre.
            Pool.instance.Spawn(DefaultFire_Pref, shotSpawn.transform.position, shotSpawn.transform.rotation);
            Sesler.instance.NormalFire(transform.position);
        }
    }

    /// <summary>
    /// Uses Double_fireRate and the double-fire sound for every ammo type instead of the ammo's own
    /// rate and sound, so the chosen prefab changes only the projectile.
    /// </summary>
    public void DoubleFire(Transform pref)
    {
        nextFire = Time.time + Double_fireRate;
        Pool.instance.Spawn(pref, shotSpawn.transform.position, DoubleSol);
        Pool.instance.Spawn(pref, shotSpawn.transform.position, DoubleSag);

        Sesler.instance.DoubleFire(transform.position);
    }

    /// <summary>
    /// Each of the three shots takes its own spawn point's position and rotation.
    /// </summary>
    public void TripleFire(Transform pref)
    {
        nextFire = Time.time + Triple_fireRate;
        Pool.instance.Spawn(pref, TShotSpawn1.transform.position, TShotSpawn1.transform.rotation);
        Pool.instance.Spawn(pref, TShotSpawn2.transform.position, TShotSpawn2.transform.rotation);
        Pool.instance.Spawn(pref, TShotSpawn3.transform.position, TShotSpawn3.transform.rotation);

        Sesler.instance.TripleFire(transform.position);
    }

    /// <summary>
    /// The outer shots use fixed ±5 degree rotations while the middle one keeps TShotSpawn2's
    /// rotation, giving a fan. It shares Triple_fireRate and the triple sound with TripleFire.
    /// </summary>
    public void TripleFireCapraz(Transform pref)
    {
        nextFire = Time.time + Triple_fireRate;
        Pool.instance.Spawn(pref, TShotSpawn1.transform.position, TripleSol);
        Pool.instance.Spawn(pref, TShotSpawn2.transform.position, TShotSpawn2.transform.rotation);
        Pool.instance.Spawn(pref, TShotSpawn3.transform.position, TripleSag);

        Sesler.instance.TripleFire(transform.position);
    }


    /// <summary>
    /// Same scheme as NormalFire: a spread flag hands the Toxic prefab to the pattern method;
    /// otherwise one shot fires with Toxic_fireRate and the toxic sound.
    /// </summary>
    public void Toxic()
    {
        if (doubleShot)
            DoubleFire(Toxic_Pref);
        else if (tripleShot)
            TripleFire(Toxic_Pref);
        else if (tripleShotCapraz)
            TripleFireCapraz(Toxic_Pref);
        else
        {
            nextFire = Time.time + Toxic_fireRate; // bir atış ile diğeri arasındaki süre.
            Pool.instance.Spawn(Toxic_Pref, shotSpawn.transform.position, shotSpawn.transform.rotation);
            Sesler.instance.ToxicFire(transform.position);
        }
    }

    /// <summary>
    /// Same scheme as Toxic, with the Frost prefab, rate and sound.
    /// </summary>
    public void Frost()
    {
        if (doubleShot)
            DoubleFire(Frost_Pref);
        else if (tripleShot)
            TripleFire(Frost_Pref);
        else if (tripleShotCapraz)
            TripleFireCapraz(Frost_Pref);
        else
        {
            nextFire = Time.time + Frost_fireRate; // bir atış ile diğeri arasındaki süre.
            Pool.instance.Spawn(Frost_Pref, shotSpawn.transform.position, shotSpawn.transform.rotation);
            Sesler.instance.FrostFire(transform.position);
        }
    }

    /// <summary>
    /// Same scheme as Toxic, with the Lighting prefab, rate and sound.
    /// </summary>
    public void Lighting()
    {
        if (doubleShot)
            DoubleFire(Lighting_Pref);
        else if (tripleShot)
            TripleFire(Lighting_Pref);
        else if (tripleShotCapraz)
            TripleFireCapraz(Lighting_Pref);
        else
        {
            nextFire = Time.time + Lighting_fireRate; // bir atış ile diğeri arasındaki süre.
            Pool.instance.Spawn(Lighting_Pref, shotSpawn.transform.position, shotSpawn.transform.rotation);
            Sesler.instance.LightingFire(transform.position);
        }
    }

    /// <summary>
    /// Same scheme as Toxic, with the Water prefab, rate and sound.
    /// </summary>
    public void Water()
    {
        if (doubleShot)
            DoubleFire(Water_Pref);
        else if (tripleShot)
            TripleFire(Water_Pref);
        else if (tripleShotCapraz)
            TripleFireCapraz(Water_Pref);
        else
        {
            nextFire = Time.time + Water_fireRate; // bir atış ile diğeri arasındaki süre.
            Pool.instance.Spawn(Water_Pref, shotSpawn.transform.position, shotSpawn.transform.rotation);
            Sesler.instance.WaterFire(transform.position);
        }
    }

}
