// Stand-in for the Unity engine (not the engine): collider shapes and ray casts. There is no physics simulation;
// collisions and triggers are sent by the host.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;

        /// <summary>Distance along the unit ray to this shape, 0 when the origin is inside; null on a miss.</summary>
        internal virtual float? Cast(Vector2 origin, Vector2 dir, out Vector2 normal) { normal = default; return null; }

        internal Vector2 center => transform.TransformPoint(offset);
        internal float turn => (float)(transform.rotation.eulerAngles.z * Math.PI / 180);
        internal static Vector2 Turn(Vector2 v, float a) =>
            new Vector2(v.x * (float)Math.Cos(a) - v.y * (float)Math.Sin(a), v.x * (float)Math.Sin(a) + v.y * (float)Math.Cos(a));
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal override float? Cast(Vector2 origin, Vector2 dir, out Vector2 normal)
        {
            normal = default;
            var s = transform.lossyScale;
            float hx = Math.Abs(size.x * s.x) / 2, hy = Math.Abs(size.y * s.y) / 2;
            Vector2 o = Turn(origin - center, -turn), d = Turn(dir, -turn);
            if (Math.Abs(o.x) <= hx && Math.Abs(o.y) <= hy) { normal = -1f * dir; return 0f; }
            float near = 0, far = float.PositiveInfinity;
            Vector2 face = default;
            for (int axis = 0; axis < 2; axis++)
            {
                float p = axis == 0 ? o.x : o.y, v = axis == 0 ? d.x : d.y, h = axis == 0 ? hx : hy;
                if (Math.Abs(v) < 1e-9f) { if (Math.Abs(p) > h) return null; continue; }
                float t1 = (-h - p) / v, t2 = (h - p) / v;
                float enter = Math.Min(t1, t2), exit = Math.Max(t1, t2);
                if (enter > near)
                {
                    near = enter;
                    face = axis == 0 ? new Vector2(-Math.Sign(v), 0) : new Vector2(0, -Math.Sign(v));
                }
                far = Math.Min(far, exit);
            }
            if (near > far || near <= 0) return null;
            normal = Turn(face, turn);
            return near;
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        internal override float? Cast(Vector2 origin, Vector2 dir, out Vector2 normal)
        {
            normal = default;
            var s = transform.lossyScale;
            float r = radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y));
            Vector2 m = origin - center;
            if (m.sqrMagnitude <= r * r) { normal = -1f * dir; return 0f; }
            float b = m.x * dir.x + m.y * dir.y, c = m.sqrMagnitude - r * r, disc = b * b - c;
            if (b > 0 || disc < 0) return null;
            float t = -b - (float)Math.Sqrt(disc);
            normal = (m + dir * t).normalized;
            return t;
        }
    }

    /// <summary>Made by the host for a collision message: the other side.</summary>
    public class Collision2D
    {
        public Collision2D(Collider2D other) { collider = other; }
        public Collider2D collider { get; }
        public GameObject gameObject => collider.gameObject;
    }

    public struct RaycastHit2D
    {
        public Vector2 point, normal;
        public float distance;
        public Collider2D collider;
    }

    public static class Physics2D
    {
        /// <summary>The nearest enabled collider of an active object on the ray, triggers included.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = Mathf.Infinity)
        {
            Vector2 dir = direction.normalized;
            var best = new RaycastHit2D();
            foreach (var c in Host.Components<Collider2D>().Where(c => c.enabled))
            {
                float? t = c.Cast(origin, dir, out var normal);
                if (t == null || t > distance || (best.collider != null && t >= best.distance)) continue;
                best = new RaycastHit2D { point = origin + dir * t.Value, normal = normal, distance = t.Value, collider = c };
            }
            return best;
        }
    }

    public class Collider : Behaviour { }

    /// <summary>A 3D box, turned with its object about z only.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            float best = maxDistance;
            foreach (var box in Host.Components<BoxCollider>().Where(b => b.enabled))
            {
                var o = box.transform.InverseTransformPoint(ray.origin) - box.center;
                var d = box.transform.rotation.inverse * ray.direction;
                var s = box.transform.lossyScale;
                d = new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
                float near = 0, far = float.PositiveInfinity;
                float[] po = { o.x, o.y, o.z }, pd = { d.x, d.y, d.z }, h = { box.size.x / 2, box.size.y / 2, box.size.z / 2 };
                for (int i = 0; i < 3 && near <= far; i++)
                {
                    if (Math.Abs(pd[i]) < 1e-9f) { if (Math.Abs(po[i]) > h[i]) far = -1; continue; }
                    float t1 = (-h[i] - po[i]) / pd[i], t2 = (h[i] - po[i]) / pd[i];
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (near > far || near > best) continue;
                best = near;
                hitInfo.collider = box;
            }
            return hitInfo.collider != null;
        }
    }
}
