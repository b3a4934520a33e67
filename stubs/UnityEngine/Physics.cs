// Stand-in for Unity's physics: Rigidbody velocity moves its object, sphere colliders that begin to overlap
// send OnTriggerEnter to every script of both objects, and Physics.Raycast finds the nearest sphere on a ray.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 position { get => transform.position; set => transform.position = value; }
        public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }
        public void MoveRotation(Quaternion rot) => transform.rotation = rot;
    }

    public class Collider : Component
    {
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
        public Vector3 center;

        internal Vector3 worldCenter => transform.position + transform.rotation * center;
        internal float worldRadius
        {
            get { Vector3 s = transform.localScale; return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); }
        }
    }

    public struct RaycastHit
    {
        public Transform transform => collider == null ? null : collider.transform;
        public Collider collider;
    }

    public static class Physics
    {
        static HashSet<(SphereCollider, SphereCollider)> touching = new HashSet<(SphereCollider, SphereCollider)>();

        static List<SphereCollider> Active() =>
            Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<SphereCollider>()).ToList();

        internal static void Simulate(float dt)
        {
            // Only velocity moves a body here, with no gravity, drag or mass. A Unity Rigidbody
            // falls under gravity by default.
            foreach (Rigidbody body in Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Rigidbody>()).ToList())
                body.position += body.velocity * dt;

            List<SphereCollider> colliders = Active();
            var now = new HashSet<(SphereCollider, SphereCollider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    SphereCollider a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject) continue;
                    // Any two overlapping spheres on different objects count here, with no
                    // isTrigger flag or Rigidbody needed. Unity sends OnTriggerEnter only when a
                    // trigger collider and a Rigidbody are involved.
                    if (Vector3.Distance(a.worldCenter, b.worldCenter) < a.worldRadius + b.worldRadius) now.Add((a, b));
                }
            var begun = now.Where(p => !touching.Contains(p)).ToList();
            touching = now;
            foreach (var (a, b) in begun)
            {
                if (!a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy) continue;
                foreach (MonoBehaviour m in a.gameObject.components.OfType<MonoBehaviour>().ToList()) m.Send("OnTriggerEnter", b);
                foreach (MonoBehaviour m in b.gameObject.components.OfType<MonoBehaviour>().ToList()) m.Send("OnTriggerEnter", a);
            }
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            Vector3 d = direction.normalized;
            float best = maxDistance;
            foreach (SphereCollider c in Active())
            {
                Vector3 oc = origin - c.worldCenter;
                float r = c.worldRadius, b = Vector3.Dot(oc, d), q = Vector3.Dot(oc, oc) - r * r;
                if (q <= 0) continue; // a ray that starts inside a collider does not hit it
                float disc = b * b - q;
                if (disc < 0) continue;
                float t = -b - (float)Math.Sqrt(disc);
                if (t >= 0 && t <= best)
                {
                    best = t;
                    hitInfo = new RaycastHit { collider = c };
                }
            }
            return hitInfo.collider != null;
        }
    }
}
