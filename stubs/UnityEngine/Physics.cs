// Stand-in for the Unity engine: plain physics. Every collider is a sphere around its object and
// the ground is the plane y = 0.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public float radius = 0.5f;
        public bool isTrigger;

        public Rigidbody attachedRigidbody => rigidbody;

        internal bool Touches(Collider o) => Vector3.Distance(transform.position, o.transform.position) < radius + o.radius;
    }

    public class SphereCollider : Collider { }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
        public bool useGravity = true;

        /// <summary>Mass 1: a velocity change of force times the step.</summary>
        public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;
    }

    public class ControllerColliderHit
    {
        public Collider collider;
        public Vector3 moveDirection;

        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
    }

    public class CharacterController : Collider
    {
        public bool isGrounded;

        /// <summary>Moves by d, rests on the ground, then reports each solid collider it overlaps.</summary>
        public void Move(Vector3 d)
        {
            Vector3 p = transform.position + d;
            isGrounded = p.y <= radius;
            if (isGrounded)
                p.y = radius;
            transform.position = p;
            foreach (Collider c in Engine.All<Collider>().Where(c => !c.isTrigger && c.gameObject != gameObject && Touches(c)).ToList())
                Engine.Send(gameObject, "OnControllerColliderHit", new ControllerColliderHit { collider = c, moveDirection = d.normalized });
        }
    }

    public static class Physics
    {
        internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        /// <summary>Bodies fall and move; colliders that begin to overlap, one a trigger, get OnTriggerEnter.</summary>
        internal static void Step()
        {
            foreach (Rigidbody b in Engine.All<Rigidbody>().Where(b => !b.isKinematic).ToList())
            {
                if (b.useGravity)
                    b.velocity.y -= 9.81f * Time.deltaTime;
                Vector3 p = b.transform.position + b.velocity * Time.deltaTime;
                float bottom = ((Collider)b.GetComponent(typeof(Collider)))?.radius ?? 0;
                if (p.y <= bottom)
                {
                    p.y = bottom;
                    b.velocity = Vector3.zero;
                }
                b.transform.position = p;
            }
            List<Collider> all = Engine.All<Collider>().ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider a = all[i], b = all[j];
                    if ((a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject && a.Touches(b))
                        now.Add((a, b));
                }
            foreach (var (a, b) in now.Where(p => !touching.Contains(p)).ToList())
            {
                Engine.Send(a.gameObject, "OnTriggerEnter", b);
                Engine.Send(b.gameObject, "OnTriggerEnter", a);
            }
            touching = now;
        }

        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) =>
            Raycast(ray.origin, ray.direction, out hit, maxDistance);

        /// <summary>The nearest collider the ray enters within the distance; those holding the origin are skipped.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
        {
            hit = default(RaycastHit);
            Vector3 d = direction.normalized;
            float best = maxDistance;
            foreach (Collider c in Engine.All<Collider>())
            {
                Vector3 to = c.transform.position - origin;
                float along = Vector3.Dot(to, d), off = Vector3.Dot(to, to) - along * along;
                if (to.magnitude < c.radius || off > c.radius * c.radius)
                    continue;
                float t = along - (float)Math.Sqrt(c.radius * c.radius - off);
                if (t >= 0 && t <= best)
                {
                    best = t;
                    hit = new RaycastHit { transform = c.transform };
                }
            }
            return hit.transform != null;
        }
    }
}
