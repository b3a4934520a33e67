// Stand-in for a robot's path clip (not one of the game's scripts): the robot glides by its Rigidbody's velocity, and a
// glide that reaches an edge of the play area moving outward turns back, as a looping path keeps the robot in play
// until it is shot. Robots come in from outside the area, so a robot moving inward is left alone.
using UnityEngine;

public class Glide : MonoBehaviour
{
    void Update()
    {
        Rigidbody body = GetComponent<Rigidbody>();
        Vector3 p = transform.position, v = body.velocity;
        if (p.x < -7 && v.x < 0 || p.x > 7 && v.x > 0) v.x = -v.x;
        if (p.z < -8 && v.z < 0 || p.z > 17.5f && v.z > 0) v.z = -v.z;
        body.velocity = v;
    }
}
