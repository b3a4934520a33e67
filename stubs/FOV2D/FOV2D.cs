// Stand-in for the FOV2D asset: FOV2DEyes casts rays across its view angle and range each frame and keeps what
// they hit; FOV2DVisionCone only draws the cone, so here it draws nothing.
using System.Collections.Generic;
using UnityEngine;

public class FOV2DEyes : MonoBehaviour
{
    public int quality = 8;
    public int fovAngle = 90;
    public float fovMaxDistance = 15;
    public List<RaycastHit> hits = new List<RaycastHit>();

    void Update()
    {
        var seen = new List<RaycastHit>();
        for (int i = 0; i < quality; i++)
        {
            float angle = -fovAngle / 2f + fovAngle * i / (float)(quality - 1);
            Vector3 direction = transform.rotation * Quaternion.Euler(0, angle, 0) * Vector3.forward;
            if (Physics.Raycast(transform.position, direction, out RaycastHit hit, fovMaxDistance)) seen.Add(hit);
        }
        hits = seen;
    }
}

public class FOV2DVisionCone : MonoBehaviour
{
}
