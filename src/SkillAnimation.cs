/*
 * Spins the object about its local Z axis at TurnSpeed times 10 degrees per second, independent of
 * frame rate.
 */
using UnityEngine;

public class SkillAnimation : MonoBehaviour
{
    Vector3 Rotation;

    public float TurnSpeed;

    void Start()
    {
        Rotation = new Vector3(0, 0, TurnSpeed * 10f);
    }

    void Update()
    {
        Quaternion deltaRotation = Quaternion.Euler(Rotation * Time.deltaTime);

        transform.rotation *= deltaRotation;
    }
}
