using UnityEngine;

/// <summary>
/// Power-up state that the ship reads: extra speed and the teleport lock.
/// </summary>
public class BoxSettings : MonoBehaviour
{
    public static BoxSettings instance;
    public static float SpeedValue;
    public bool noTeleport;

    void Awake()
    {
        instance = this;
    }
}
