using UnityEngine;

/// <summary>
/// Gives each meteor a random size between smallest and largest.
/// </summary>
public class ChangeScale : MonoBehaviour
{
    public static ChangeScale instance;

    public float smallest, largest;

    void Awake()
    {
        instance = this;
    }

    public void Change(Transform meteor)
    {
        float boyut = Random.Range(smallest, largest);
        meteor.localScale = new Vector3(boyut, boyut, boyut);
    }
}
