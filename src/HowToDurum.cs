using UnityEngine;

/// <summary>
/// Carries the menu's choice (tutorial or game, and whether sign-in was offered) across scene
/// loads. The copy in a reloaded scene removes itself.
/// </summary>
public class HowToDurum : MonoBehaviour
{
    public static HowToDurum instance;

    public bool isHowToPlay;
    public bool isGLogin;

    void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }

        instance = this;
        DontDestroyOnLoad(gameObject);
    }
}
