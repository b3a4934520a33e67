/*
 * Drives the special-attack meter from the static counter sayac. Update maps sayac to a meter
 * texture each frame and, from 35 up, shows the animated ready image and sets Specialefekt.
 * SpecialStrokes spends a ready attack by resetting sayac, spawning BigBang and playing its sound,
 * or otherwise shows the not-ready text for three seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpecialStroke : MonoBehaviour
{
    public static SpecialStroke instance = null;
    public static bool Specialefekt = false;
    public Text SpecialTxt;
    public RawImage SpecialRaw, ReadySpecialRaw;
    public Texture Sv1, Sv2, Sv3;

    public RawImage Strokebirinci, Strokeikinci;
    public Texture yesil1, yesil2, mavi1, mavi2;

    public Transform BigBang;
    public static int sayac;

    public float Timer;
    Animator anim;
    bool notready;

    Vector3 spawnBigBang = new Vector3(0, 1.7f, 3f);

    void Start()
    {
        instance = this;
        anim = ReadySpecialRaw.GetComponent<Animator>();
        anim.enabled = false;
        SpecialRaw.enabled = true;
        ReadySpecialRaw.enabled = false;
        SpecialRaw.texture = Sv1;
        SpecialTxt.enabled = false;
        Specialefekt = false;
    }

    void Update()
    {
        // Timer counts up only while the not-ready text is shown and resets to 0 after 3 seconds;
        // a new press while the text is shown does not restart it.
        if (notready)
        {
            Timer += Time.deltaTime;
            SpecialTxt.enabled = true;

            if (Timer >= 3f)
            {
                Timer = 0;
                notready = false;
                SpecialTxt.enabled = false;
            }
        }

        // From 30 to 34 no range matches, so the Sv3 texture stays and Specialefekt keeps its
        // previous value.
        if (sayac >= 0 && sayac <= 9)
        {
            SpecialRaw.texture = Sv1;
            Specialefekt = false;
        }

        if (sayac >= 10 && sayac <= 19)
        {
            SpecialRaw.texture = Sv2;
            Specialefekt = false;
        }

        if (sayac >= 20 && sayac <= 29)
        {
            SpecialRaw.texture = Sv3;
            Specialefekt = false;
        }

        if (sayac >= 35)
        {
            // During the tutorial, filling the meter at wave 7 moves it to wave 8, and using the
            // attack at wave 8 moves it to wave 9.
            if (HowToPlay.instance.Wave == 7 && HowToDurum.instance.isHowToPlay)
            {
                HowToPlay.instance.WaveKontrol(8);
            }

            Strokebirinci.texture = yesil1;
            Strokeikinci.texture = yesil2;

            SpecialRaw.enabled = false;
            ReadySpecialRaw.enabled = true;
            anim.enabled = true;
            anim.Play("Bingoeffect");
            Specialefekt = true;
        }
        else
        {
            Strokebirinci.texture = mavi1;
            Strokeikinci.texture = mavi2;
        }
    }

    public void SpecialStrokes()
    {
        if (!Death.instance.ReklamGecis)
        {
            if (Specialefekt)
            {
                if (HowToPlay.instance.Wave == 8 && HowToDurum.instance.isHowToPlay)
                {
                    HowToPlay.instance.WaveKontrol(9);
                }

                anim.enabled = false;
                SpecialRaw.enabled = true;
                ReadySpecialRaw.enabled = false;
                // Resetting sayac to 0 makes the next Update show Sv1 and clear Specialefekt, so
                // the meter starts over from empty.
                sayac = 0;

                Pool.instance.Spawn(BigBang, spawnBigBang, Quaternion.identity);
                Game_Controller.instance.SkillDurum = true;

                Sesler.instance.SpecialStroke();
            }
            else
            {
                notready = true;
            }
        }
    }
}
