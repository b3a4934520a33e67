/*
 * Plays the game's voice lines, music and sound effects from one scene-wide instance. Awake picks
 * the language string dil, from saved PlayerPrefs or the system language, and publishes the
 * instance. The Start coroutine plays a localized intro on GameMusic, then switches that source to
 * the Game clip. Each voice method picks the clip matching dil, falls back to English, and plays
 * it through Pool.instance.SpawnAudio at this object's position. The effect methods do the same
 * with one fixed clip, some at a position the caller gives. GameOver_Voice also replaces the
 * music.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Sesler : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so other scripts can reach it from their own Start; if several instances
    /// exist, the last one to wake wins.
    /// </summary>
    public static Sesler instance;
    /// <summary>
    /// Compared by exact text against SystemLanguage names such as "Turkish" or "Japanese"; any
    /// other value, including "English", selects the EN clips.
    /// </summary>
    public string dil;

    /// <summary>
    /// Five clips per voice line, one per language; the EN clip is also the fallback for every
    /// language that does not match.
    /// </summary>
    public AudioClip StartingTR,
        StartingEN,
        StartingFR,
        StartingDE,
        StartingJP,
        Hasar_GormeTR,
        Hasar_GormeEN,
        Hasar_GormeFR,
        Hasar_GormeDE,
        Hasar_GormeJP,
        Good_FeaturesTR,
        Good_FeaturesEN,
        Good_FeaturesFR,
        Good_FeaturesDE,
        Good_FeaturesJP,
        Bad_FeaturesTR,
        Bad_FeaturesEN,
        Bad_FeaturesFR,
        Bad_FeaturesDE,
        Bad_FeaturesJP,
        Good_Fx,
        Bad_Fx,
        Boss_ComingTR,
        Boss_ComingEN,
        Boss_ComingFR,
        Boss_ComingDE,
        Boss_ComingJP,
        Boss_KillTR,
        Boss_KillEN,
        Boss_KillFR,
        Boss_KillDE,
        Boss_KillJP,
        Game_OverTR,
        Game_OverEN,
        Game_OverFR,
        Game_OverDE,
        Game_OverJP;

    public AudioClip MeteorExplosion,
        RobotExplosion;

    public AudioClip DefaultFire_S,
        DoubleFire_S,
        TripleFire_S,
        Frost_S,
        Toxic_S,
        Water_S,
        Lighting_S,
        Kalkan_Active_S,
        Kalkan_Damage,
        SpecialStroke_S,
        BoxSpawn_S,
        BoxDemolish_S,
        Box_NotTake_S;

    private AudioSource aSrc;
    /// <summary>
    /// Carries both the intro voice and the music; Start_Voice and GameOver_Voice overwrite its
    /// clip.
    /// </summary>
    public AudioSource GameMusic;

    /// <summary>
    /// Game follows the intro in Start, Game_Over replaces the music in GameOver_Voice, and Click_S
    /// is the button sound.
    /// </summary>
    public AudioClip Game_Over, Game, Click_S;

    private void Awake()
    {
        // The saved choice wins over the system language, so a language chosen earlier persists
        // across runs.
        if (!string.IsNullOrEmpty(PlayerPrefs.GetString("Language")))
        {
            dil = PlayerPrefs.GetString("Language");
        }
        else
        {
            // For example a German system gives "German", which is saved so that later runs take
            // the first branch.
            dil = Application.systemLanguage.ToString();
            PlayerPrefs.SetString("Language", dil);
        }

        instance = this;
    }

    /// <summary>
    /// Runs as a coroutine so the intro can be timed: wait, play the voice once, wait its full
    /// length, then start the Game clip.
    /// </summary>
    IEnumerator Start()
    {
        yield return new WaitForSeconds(0.5f);

        // Start_Voice only assigns the clip; the PlayOneShot below is what plays it.
        Start_Voice();

        GameMusic.PlayOneShot(GameMusic.clip);
        // With a 3.2-second intro clip, the Game clip starts about 3.7 seconds after Start.
        yield return new WaitForSeconds(GameMusic.clip.length);
        GameMusic.clip = Game;
        GameMusic.Play();
    }

    /// <summary>
    /// PlayerPrefs.GetFloat returns 0 for a missing key, so the music stays silent until
    /// "VolumeLevel" has been saved.
    /// </summary>
    private void Update()
    {
        // The music follows the saved music volume, as FXDegeri keeps effects at FxLevel.
        GameMusic.volume = PlayerPrefs.GetFloat("VolumeLevel");
    }

    /// <summary>
    /// Unlike the other voice methods it plays nothing itself and does not use the pool; the caller
    /// must play GameMusic afterwards, as Start does.
    /// </summary>
    public void Start_Voice()
    {
        if (dil == "Turkish")
        {
            GameMusic.clip = StartingTR;
        }
        else if (dil == "French")
        {
            GameMusic.clip = StartingFR;
        }
        else if (dil == "German")
        {
            GameMusic.clip = StartingDE;
        }
        else if (dil == "Japanese")
        {
            GameMusic.clip = StartingJP;
        }
        else
        {
            GameMusic.clip = StartingEN;
        }
    }

    /// <summary>
    /// Follows the same language chain as Start_Voice but plays at once through the pool at this
    /// object's position.
    /// </summary>
    public void TakenDamage_Voice()
    {
        if (dil == "Turkish")
        {
            aSrc = Pool.instance.SpawnAudio(Hasar_GormeTR, transform.position);
        }
        else if (dil == "French")
        {
            aSrc = Pool.instance.SpawnAudio(Hasar_GormeFR, transform.position);
        }
        else if (dil == "German")
        {
            aSrc = Pool.instance.SpawnAudio(Hasar_GormeDE, transform.position);
        }
        else if (dil == "Japanese")
        {
            aSrc = Pool.instance.SpawnAudio(Hasar_GormeJP, transform.position);
        }
        else
        {
            aSrc = Pool.instance.SpawnAudio(Hasar_GormeEN, transform.position);
        }
    }

    public void GameOver_Voice()
    {
        if (dil == "Turkish")
        {
            aSrc = Pool.instance.SpawnAudio(Game_OverTR, transform.position);
        }
        else if (dil == "French")
        {
            aSrc = Pool.instance.SpawnAudio(Game_OverFR, transform.position);
        }
        else if (dil == "German")
        {
            aSrc = Pool.instance.SpawnAudio(Game_OverDE, transform.position);
        }
        else if (dil == "Japanese")
        {
            aSrc = Pool.instance.SpawnAudio(Game_OverJP, transform.position);
        }
        else
        {
            aSrc = Pool.instance.SpawnAudio(Game_OverEN, transform.position);
        }

        // Replaces whatever GameMusic was playing, including the Game clip started in Start, with
        // the Game_Over clip.
        GameMusic.clip = Game_Over;
        GameMusic.Play();
    }

    /// <summary>
    /// Plays the localized voice and the shared Good_Fx effect together; the effect is the same for
    /// every language.
    /// </summary>
    public void GoodFeatures_Voice()
    {
        if (dil == "Turkish")
        {
            aSrc = Pool.instance.SpawnAudio(Good_FeaturesTR, transform.position);
            aSrc = Pool.instance.SpawnAudio(Good_Fx, transform.position);
        }
        else if (dil == "French")
        {
            aSrc = Pool.instance.SpawnAudio(Good_FeaturesFR, transform.position);
            aSrc = Pool.instance.SpawnAudio(Good_Fx, transform.position);
        }
        else if (dil == "German")
        {
            aSrc = Pool.instance.SpawnAudio(Good_FeaturesDE, transform.position);
            aSrc = Pool.instance.SpawnAudio(Good_Fx, transform.position);
        }
        else if (dil == "Japanese")
        {
            aSrc = Pool.instance.SpawnAudio(Good_FeaturesJP, transform.position);
            aSrc = Pool.instance.SpawnAudio(Good_Fx, transform.position);
        }
        else
        {
            aSrc = Pool.instance.SpawnAudio(Good_FeaturesEN, transform.position);
            aSrc = Pool.instance.SpawnAudio(Good_Fx, transform.position);
        }
    }

    /// <summary>
    /// Mirrors GoodFeatures_Voice with the Bad clips and Bad_Fx.
    /// </summary>
    public void BadFeatures_Voice()
    {
        if (dil == "Turkish")
        {
            aSrc = Pool.instance.SpawnAudio(Bad_FeaturesTR, transform.position);
            aSrc = Pool.instance.SpawnAudio(Bad_Fx, transform.position);
        }
        else if (dil == "French")
        {
            aSrc = Pool.instance.SpawnAudio(Bad_FeaturesFR, transform.position);
            aSrc = Pool.instance.SpawnAudio(Bad_Fx, transform.position);
        }
        else if (dil == "German")
        {
            aSrc = Pool.instance.SpawnAudio(Bad_FeaturesDE, transform.position);
            aSrc = Pool.instance.SpawnAudio(Bad_Fx, transform.position);
        }
        else if (dil == "Japanese")
        {
            aSrc = Pool.instance.SpawnAudio(Bad_FeaturesJP, transform.position);
            aSrc = Pool.instance.SpawnAudio(Bad_Fx, transform.position);
        }
        else
        {
            aSrc = Pool.instance.SpawnAudio(Bad_FeaturesEN, transform.position);
            aSrc = Pool.instance.SpawnAudio(Bad_Fx, transform.position);
        }
    }

    public void BossComing_Voice()
    {
        if (dil == "Turkish")
        {
            aSrc = Pool.instance.SpawnAudio(Boss_ComingTR, transform.position);
        }
        else if (dil == "French")
        {
            aSrc = Pool.instance.SpawnAudio(Boss_ComingFR, transform.position);
        }
        else if (dil == "German")
        {
            aSrc = Pool.instance.SpawnAudio(Boss_ComingDE, transform.position);
        }
        else if (dil == "Japanese")
        {
            aSrc = Pool.instance.SpawnAudio(Boss_ComingJP, transform.position);
        }
        else
        {
            aSrc = Pool.instance.SpawnAudio(Boss_ComingEN, transform.position);
        }
    }

    public void BossDeath_Voice()
    {
        if (dil == "Turkish")
        {
            aSrc = Pool.instance.SpawnAudio(Boss_KillTR, transform.position);
        }
        else if (dil == "French")
        {
            aSrc = Pool.instance.SpawnAudio(Boss_KillFR, transform.position);
        }
        else if (dil == "German")
        {
            aSrc = Pool.instance.SpawnAudio(Boss_KillDE, transform.position);
        }
        else if (dil == "Japanese")
        {
            aSrc = Pool.instance.SpawnAudio(Boss_KillJP, transform.position);
        }
        else
        {
            aSrc = Pool.instance.SpawnAudio(Boss_KillEN, transform.position);
        }
    }

    /// <summary>
    /// The shield hit and shield activation effects play at this object's position, so they do not
    /// follow where the hit happened.
    /// </summary>
    public void Kalkan_Fx()
    {
        aSrc = Pool.instance.SpawnAudio(Kalkan_Damage, transform.position);
    }

    public void Kalkan_ActiveFX()
    {
        aSrc = Pool.instance.SpawnAudio(Kalkan_Active_S, transform.position);
    }

    /// <summary>
    /// The explosion and fire sounds take the caller's position, so they can play where the event
    /// happened rather than at this object.
    /// </summary>
    public void RobotDemolish(Vector3 pos)
    {
        aSrc = Pool.instance.SpawnAudio(RobotExplosion, pos);
    }

    public void MeteorDemolish(Vector3 pos)
    {
        aSrc = Pool.instance.SpawnAudio(MeteorExplosion, pos);
    }

    public void NormalFire(Vector3 pos)
    {
        aSrc = Pool.instance.SpawnAudio(DefaultFire_S, pos);
    }

    public void DoubleFire(Vector3 pos)
    {
        aSrc = Pool.instance.SpawnAudio(DoubleFire_S, pos);
    }

    public void TripleFire(Vector3 pos)
    {
        aSrc = Pool.instance.SpawnAudio(TripleFire_S, pos);
    }

    public void FrostFire(Vector3 pos)
    {
        aSrc = Pool.instance.SpawnAudio(Frost_S, pos);
    }

    public void ToxicFire(Vector3 pos)
    {
        aSrc = Pool.instance.SpawnAudio(Toxic_S, pos);
    }

    public void WaterFire(Vector3 pos)
    {
        aSrc = Pool.instance.SpawnAudio(Water_S, pos);
    }

    public void LightingFire(Vector3 pos)
    {
        aSrc = Pool.instance.SpawnAudio(Lighting_S, pos);
    }

    /// <summary>
    /// The special attack, box and click sounds all play at this object's position.
    /// </summary>
    public void SpecialStroke()
    {
        aSrc = Pool.instance.SpawnAudio(SpecialStroke_S, transform.position);
    }

    public void Box_Spawn()
    {
        aSrc = Pool.instance.SpawnAudio(BoxSpawn_S, transform.position);
    }

    public void Box_Demolish()
    {
        aSrc = Pool.instance.SpawnAudio(BoxDemolish_S, transform.position);
    }

    public void Box_NotTake()
    {
        aSrc = Pool.instance.SpawnAudio(Box_NotTake_S, transform.position);
    }

    public void Click()
    {
        aSrc = Pool.instance.SpawnAudio(Click_S, transform.position);
    }
}
