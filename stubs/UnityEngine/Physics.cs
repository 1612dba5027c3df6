// Stand-in for the Unity engine: 2D bodies and boxes, their contacts, and the 3D Rigidbody handle.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public bool isKinematic;

        public Vector2 position
        {
            get => transform.position;
            set => transform.position = new Vector3(value.x, value.y, transform.position.z);
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 position { get => transform.position; set => transform.position = value; }
        public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }
    }

    public struct Bounds
    {
        public Vector3 center;
        public Vector3 size;
        public Vector3 min => center - size / 2;
        public Vector3 max => center + size / 2;
    }

    /// <summary>A box centred on its object.</summary>
    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);
        public bool isTrigger;

        /// <summary>
        /// These bounds ignore the object's rotation and scale, whereas Unity's collider bounds
        /// enclose the turned and scaled shape.
        /// </summary>
        public Bounds bounds => new Bounds { center = transform.position, size = size };
    }

    public struct ContactPoint2D
    {
        public Vector2 point;
    }

    public class Collision2D
    {
        public Collider2D collider;
        public ContactPoint2D[] contacts;
        public Transform transform => collider.transform;
    }

    public static class Physics2D
    {
        internal static readonly HashSet<(Collider2D, Collider2D)> ignored = new HashSet<(Collider2D, Collider2D)>();
        internal static Dictionary<(Collider2D, Collider2D), Vector2> contacts = new Dictionary<(Collider2D, Collider2D), Vector2>();
        const float Touch = 0.01f;
        const float Gravity = 9.81f;

        /// <summary>The pair sends no more messages and is not pushed apart.</summary>
        public static void IgnoreCollision(Collider2D a, Collider2D b)
        {
            ignored.Add((a, b));
            ignored.Add((b, a));
            contacts.Remove((a, b));
            contacts.Remove((b, a));
        }

        static bool Moving(Rigidbody2D body) => body != null && !body.isKinematic;

        internal static void Step(float dt)
        {
            List<GameObject> live = Engine.objects.FindAll(o => !o.isPrefab && o.activeInHierarchy);
            foreach (GameObject o in live)
            {
                Rigidbody2D body = o.GetComponent<Rigidbody2D>();
                if (body == null) continue;
                if (!body.isKinematic) body.velocity.y -= Gravity * dt;
                body.position += body.velocity * dt;
            }

            var boxes = new List<Collider2D>();
            foreach (GameObject o in live)
                foreach (Component c in o.components)
                    if (c is Collider2D box && box.enabled) boxes.Add(box);

            var now = new Dictionary<(Collider2D, Collider2D), Vector2>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    Collider2D a = boxes[i], b = boxes[j];
                    if (a.gameObject == b.gameObject || ignored.Contains((a, b))) continue;
                    Rigidbody2D ra = a.GetComponent<Rigidbody2D>(), rb = b.GetComponent<Rigidbody2D>();
                    if (ra == null && rb == null) continue;
                    if (!Overlap(a, b, out Vector2 overlap, out Vector2 point)) continue;
                    // Boxes are pushed apart only when exactly one of the two bodies is dynamic,
                    // so two dynamic bodies can pass through each other here, unlike Unity, which
                    // separates them.
                    if (!a.isTrigger && !b.isTrigger && overlap.x > 0 && overlap.y > 0 && Moving(ra) != Moving(rb))
                    {
                        if (Moving(ra)) PushOut(ra, a, b, overlap); else PushOut(rb, b, a, overlap);
                        Overlap(a, b, out overlap, out point);
                    }
                    now[(a, b)] = point;
                }

            var before = contacts;
            contacts = now;
            // A pair whose box was disabled, deactivated or destroyed gets no exit message here,
            // whereas Unity's 2D physics by default still sends exit callbacks when a collider is
            // disabled.
            foreach (var pair in new List<(Collider2D, Collider2D)>(before.Keys))
                if (!now.ContainsKey(pair) && boxes.Contains(pair.Item1) && boxes.Contains(pair.Item2))
                    Send(pair, before[pair], "Exit2D");
            foreach (var pair in new List<(Collider2D, Collider2D)>(now.Keys))
                if (!before.ContainsKey(pair) && contacts.ContainsKey(pair))
                    Send(pair, now[pair], "Enter2D");
        }

        static bool Overlap(Collider2D a, Collider2D b, out Vector2 overlap, out Vector2 point)
        {
            Bounds p = a.bounds, q = b.bounds;
            float left = System.Math.Max(p.min.x, q.min.x), right = System.Math.Min(p.max.x, q.max.x);
            float bottom = System.Math.Max(p.min.y, q.min.y), top = System.Math.Min(p.max.y, q.max.y);
            overlap = new Vector2(right - left, top - bottom);
            point = new Vector2((left + right) / 2, (bottom + top) / 2);
            return overlap.x > -Touch && overlap.y > -Touch;
        }

        /// <summary>Along the shorter overlap, stopping the velocity into the box.</summary>
        static void PushOut(Rigidbody2D body, Collider2D mine, Collider2D other, Vector2 overlap)
        {
            Vector3 from = other.transform.position, at = mine.transform.position;
            if (overlap.y <= overlap.x)
            {
                float dir = at.y >= from.y ? 1 : -1;
                body.position += new Vector2(0, overlap.y * dir);
                if (body.velocity.y * dir < 0) body.velocity.y = 0;
            }
            else
            {
                float dir = at.x >= from.x ? 1 : -1;
                body.position += new Vector2(overlap.x * dir, 0);
                if (body.velocity.x * dir < 0) body.velocity.x = 0;
            }
        }

        static void Send((Collider2D, Collider2D) pair, Vector2 point, string phase)
        {
            var (a, b) = pair;
            if (a.isTrigger || b.isTrigger)
            {
                Engine.Message(a.gameObject, "OnTrigger" + phase, b);
                Engine.Message(b.gameObject, "OnTrigger" + phase, a);
            }
            else
            {
                var at = new[] { new ContactPoint2D { point = point } };
                Engine.Message(a.gameObject, "OnCollision" + phase, new Collision2D { collider = b, contacts = at });
                Engine.Message(b.gameObject, "OnCollision" + phase, new Collision2D { collider = a, contacts = at });
            }
        }
    }
}
