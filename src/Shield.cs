/*
 * Runs the shield button, which draws on a stock of charges in the static ShieldHave, a health
 * value Lives and a cooldown. Active spends a charge and shows the shield. When Lives reaches
 * zero, Update calls Passive, which hides the shield and starts the cooldown, and when the
 * cooldown ends Ready restores the button. SkillBoxActive locks the shield in a red state until
 * SkillBoxPassive releases it into the cooldown.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shield : MonoBehaviour
{
    public static Shield instance;
    public static int ShieldHave = 0;
    public float KalkanCan;
    public float Timer;
    private float timers;
    public float Lives;
    public Text SureText;
    public GameObject Kalkan;
    public RawImage imgBtn;
    public Texture Ready_img, Active_img, Passive_img, NoShield_img;
    private bool gecis, readyBool;
    public bool KalkanAktifmi;

    public RawImage Kalkanbirinci, Kalkanikinci;
    public Texture yesil1, yesil2, mavi1, mavi2, gri1, gri2, kirmizi1, kirmizi2;

    private bool SkillBox;

    void Start()
    {
        instance = this;
        Kalkan.SetActive(false);
        SkillBox = false;
        // ShieldHave is static, so it is reset here to two charges each time this component
        // starts.
        ShieldHave = 2;
        KalkanAktifmi = false;
        Lives = KalkanCan;
        timers = Timer;
        readyBool = true;
        gecis = false;
        Ready();
    }

    void Update()
    {
        // Counts down from Timer; with Timer 5 the text reads "5", then "4" and so on, rounded by
        // F0, and Ready runs once timers drops to 0.
        if (gecis)
        {
            timers -= Time.deltaTime;
            SureText.text = timers.ToString("F0");

            if (timers <= 0)
            {
                Ready();
                timers = Timer;
                gecis = false;
            }
        }

        if (Lives <= 0)
        {
            Passive();
            Lives = KalkanCan;
        }

        if (readyBool)
        {
            SureText.text = "x" + ShieldHave.ToString();
        }
    }

    public void Active()
    {
        // A press does nothing while the shield is already active or cooling down, with no charges
        // left, under the skill-box lock, or while Death.instance.ReklamGecis is set.
        if (readyBool && ShieldHave > 0 && !SkillBox && !Death.instance.ReklamGecis)
        {
            ShieldHave = ShieldHave - 1;
            SureText.text = string.Empty;

            Kalkanbirinci.texture = mavi1;
            Kalkanikinci.texture = mavi2;

            KalkanAktifmi = true;
            timers = Timer;
            Kalkan.SetActive(true);
            imgBtn.texture = Active_img;
            readyBool = false;
            Sesler.instance.Kalkan_ActiveFX();
        }
        else
        {
            Debug.Log("True Olmadı.");
        }
    }

    public void Passive()
    {
        if (!SkillBox)
        {
            Kalkanbirinci.texture = gri1;
            Kalkanikinci.texture = gri2;

            KalkanAktifmi = false;
            Kalkan.SetActive(false);
            imgBtn.texture = Passive_img;
            gecis = true;
        }
    }

    /// <summary>
    /// readyBool is set even with no charges, so the grey button is blocked only by the ShieldHave
    /// check in Active.
    /// </summary>
    public void Ready()
    {
        if (ShieldHave >= 1)
        {
            Kalkanbirinci.texture = yesil1;
            Kalkanikinci.texture = yesil2;
            imgBtn.texture = Ready_img;
        }
        else
        {
            Kalkanbirinci.texture = gri1;
            Kalkanikinci.texture = gri2;
            imgBtn.texture = Passive_img;
        }

        readyBool = true;
    }

    /// <summary>
    /// Lives 0 makes Update refill Lives and call Passive, but Passive does nothing while SkillBox
    /// is true, and a running cooldown waits for SkillBoxPassive, so the red state holds.
    /// </summary>
    public void SkillBoxActive()
    {
        Kalkanbirinci.texture = kirmizi1;
        Kalkanikinci.texture = kirmizi2;

        Lives = 0;
        Kalkan.SetActive(false);
        KalkanAktifmi = false;
        imgBtn.texture = NoShield_img;
        readyBool = false;
        gecis = false;
        SkillBox = true;
    }

    public void SkillBoxPassive()
    {
        SkillBox = false;
        Passive();
    }
}
