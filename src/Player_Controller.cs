/*
 * Drives the player ship from a joystick. Each frame it recomputes speed from the saved
 * sensitivity, shows one star per remaining life, sets the weapon's fire flag, moves and tilts the
 * rigidbody inside fixed bounds, and wraps it across the side edges. During the how-to-play
 * tutorial it also advances the HowToPlay waves: first stick input moves wave 1 to 2, and a side
 * wrap moves wave 2 to 3. In the tutorial, firing is allowed only from wave 4.
 */
using UnityEngine;

public class Player_Controller : MonoBehaviour
{
    public static Player_Controller instance;

    public Joystick Joystick;
    public static int Score;
    public static float speed;
    /// <summary>
    /// Static, so the value carries across scene loads; Death sets it to 3 at the start of each
    /// game.
    /// </summary>
    public static int Lives = 3;

    public static bool durum;

    public CanvasGroup star3;
    public CanvasGroup star2;
    public CanvasGroup star1;

    bool first_touch;
    void Awake()
    {
        instance = this;
    }
    void Start()
    {
        // With the default sensitivity 0.7 this gives 7 plus BoxSettings.SpeedValue. Update
        // recomputes it every frame, so slider changes apply during play.
        speed = 10 * Pause.PlayerSensitive + BoxSettings.SpeedValue;  // Player hız ayarı.
        first_touch = false;
    }


    void Update()
    {
        speed = 10 * Pause.PlayerSensitive + BoxSettings.SpeedValue; //Update'de oyun sırasındaki hız ayarının uygulanması.

        if (HowToDurum.instance.isHowToPlay)
        {
            star3.alpha = 0;
            star2.alpha = 0;
            star1.alpha = 0;

        }
        else
        {
            // Lives 3, 2, 1 and 0 show three, two, one and no stars; any other value leaves the
            // stars as they were.
            if (Lives == 3)
            {
                star3.alpha = 1;
                star2.alpha = 1;
                star1.alpha = 1;

            }
            if (Lives == 2)
            {
                star3.alpha = 1;
                star2.alpha = 1;
                star1.alpha = 0;

            }

            if (Lives == 1)
            {
                star3.alpha = 1;
                star2.alpha = 0;
                star1.alpha = 0;

            }

            if (Lives == 0)
            {
                star3.alpha = 0;
                star2.alpha = 0;
                star1.alpha = 0;

            }

        }





        if (first_touch)
        {
            if (HowToPlay.instance.Wave == 1)
            {
                HowToPlay.instance.WaveKontrol(2);
            }
        }
        // Any sideways input, or upward input above 0.01, counts as firing input; pulling straight
        // down does not fire.
        if (this.Joystick.vertical > 0.01f || this.Joystick.horizontal > 0.0f || this.Joystick.horizontal < 0.0f)
        {
            if (HowToDurum.instance.isHowToPlay)
            {

                first_touch = true;

                if (HowToPlay.instance.Wave >= 4)
                {
                    Player_Weapon.instance.fireBool = true;
                }
             

            }
            else
            {
               Player_Weapon.instance.fireBool = true;
            }
            

        }
        else
        {
            if (HowToDurum.instance.isHowToPlay)
            {
                if (HowToPlay.instance.Wave >= 4)
                {
                    Player_Weapon.instance.fireBool = false;
                }
              
                first_touch = false;
            }
            else
            {
                Player_Weapon.instance.fireBool = false;
            }

            
        }


        Vector3 movement = new Vector3(this.Joystick.horizontal, 0.0f, this.Joystick.vertical);
        if (this.Joystick.vertical <= -0.2f)
        {
            // The two ranges together mean |horizontal| <= 0.3, so a mostly straight downward pull
            // moves 1.5 times faster. For example, speed 7 and stick (0.1, -1) give velocity
            // (1.05, 0, -10.5).
            if (this.Joystick.horizontal <= 0.3f && this.Joystick.horizontal >= 0f || this.Joystick.horizontal >= -0.3f && this.Joystick.horizontal <= 0f)
            {

                GetComponent<Rigidbody>().velocity = movement * speed * 1.5f;

            }
            else
            {
                GetComponent<Rigidbody>().velocity = movement * speed;
            }

        }
        else
        {

            GetComponent<Rigidbody>().velocity = movement * speed;
        }



        // Clamps x to [-7.2, 7.2], which lies past the ±7 wrap thresholds below, so the ship can
        // still reach them; y is pinned to 0.
        GetComponent<Rigidbody>().position = new Vector3(Mathf.Clamp(GetComponent<Rigidbody>().position.x, -7.2f, 7.2f),  // ekranın dışına çıkmasını engelleme
                0.0f,
                Mathf.Clamp(GetComponent<Rigidbody>().position.z, -8f, 12f) // ekranın dışına çıkmasını engelleme
			);

        // Rolls the ship about z by as many degrees as its sideways velocity, so an x velocity of
        // 5 gives a 5 degree roll.
        GetComponent<Rigidbody>().rotation = Quaternion.Euler(0.0f, 0.0f, GetComponent<Rigidbody>().velocity.x);// sola sağa döndürme

        if (transform.position.x <= -7 && !BoxSettings.instance.noTeleport) // soldan çıkınca sağdan gir
        {

            // Lands at 6.9 rather than 7, so the opposite check does not fire on the next frame.
            transform.position = new Vector3(6.9f, transform.position.y, transform.position.z);
            if (HowToPlay.instance.Wave == 2)
            {
                HowToPlay.instance.WaveKontrol(3);
            }



        }
        else if (transform.position.x >= 7 && !BoxSettings.instance.noTeleport)   // sağdan çıkınca soldan gir
        {
            transform.position = new Vector3(-6.9f, transform.position.y, transform.position.z);
            if (HowToPlay.instance.Wave == 2)
            {
                HowToPlay.instance.WaveKontrol(3);
            }

        }

    }
}
