// Stand-in for the Unity engine's 2D physics, plain: no simulation, box colliders, a ray cast, and
// contacts that the host reports. See README.md.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public bool isKinematic;

        /// <summary>One physics step (0.02 s) of the force on a mass of 1.</summary>
        public void AddForce(Vector2 force) { velocity += force * 0.02f; }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        public Vector2 offset;
    }

    public class Collision2D
    {
        public Collision2D(Collider2D other) { collider = other; }

        public Collider2D collider { get; }
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
    }

    /// <summary>
    /// Unity's Ray2D carries an origin and a direction; this one is empty.
    /// </summary>
    public struct Ray2D
    {
    }

    /// <summary>
    /// Unity's RaycastHit2D also gives distance, normal and fraction; this one keeps only the
    /// collider and point.
    /// </summary>
    public struct RaycastHit2D
    {
        public Collider2D collider;
        public Vector2 point;

        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    public static class Physics2D
    {
        /// <summary>The nearest enabled box collider that the ray meets, on an active object.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            RaycastHit2D best = new RaycastHit2D();
            float bestT = float.MaxValue;
            foreach (BoxCollider2D box in Engine.objects.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<BoxCollider2D>()).Where(b => b.enabled))
            {
                Vector3 s = box.transform.lossyScale;
                Vector2 center = box.transform.position + Vector3.Scale(box.offset, s);
                // Rotation is ignored, so the box stays on the axes, while Unity's BoxCollider2D
                // turns with its transform.
                float hx = Math.Abs(box.size.x * s.x) / 2, hy = Math.Abs(box.size.y * s.y) / 2;
                float near = 0, far = float.MaxValue;
                if (!Slab(origin.x, direction.x, center.x - hx, center.x + hx, ref near, ref far)) continue;
                if (!Slab(origin.y, direction.y, center.y - hy, center.y + hy, ref near, ref far)) continue;
                if (near < bestT)
                {
                    bestT = near;
                    best = new RaycastHit2D { collider = box, point = origin + direction * near };
                }
            }
            return best;
        }

        static bool Slab(float o, float d, float min, float max, ref float near, ref float far)
        {
            if (d == 0) return o >= min && o <= max;
            float t1 = (min - o) / d, t2 = (max - o) / d;
            near = Math.Max(near, Math.Min(t1, t2));
            far = Math.Min(far, Math.Max(t1, t2));
            return near <= far;
        }
    }
}
