using UnityEngine;

/// <summary>
/// Game over: ReklamGecis is set on the last life, ReklamHak holds the ads left in this game.
/// </summary>
public class Death : MonoBehaviour
{
    public static Death instance;
    public bool ReklamGecis;
    public int ReklamHak;

    void Awake()
    {
        instance = this;
    }
}
