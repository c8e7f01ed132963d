// Stand-in for the Unity engine: not Unity's code, a plain replacement that lets the scripts run
// here. Plain 2D physics (bodies, boxes, contacts, landing) and plain rendering (what the camera
// sees). Members marked "stand-in's own" are not Unity's.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

public class Rigidbody2D : Component {
    internal Vector2 force;
    public Vector2 velocity;
    public float gravityScale = 1, mass = 1;

    public Vector2 position {
        get => transform.position;
        set => transform.position = new Vector3(value.x, value.y, transform.position.z);
    }

    /// <summary>Acts at the next physics step.</summary>
    public void AddForce(Vector2 force) => this.force += force;
}

/// <summary>An axis-aligned box of the given size around its transform's position.</summary>
public class Collider2D : Behaviour {
    public bool isTrigger;
    /// <summary>Stand-in's own (Unity's box collider has it).</summary>
    public Vector2 size = new Vector2(1, 1);

    internal (float left, float bottom, float right, float top) Box() {
        var p = transform.position;
        return (p.x - size.x / 2, p.y - size.y / 2, p.x + size.x / 2, p.y + size.y / 2);
    }
}

public class Collision2D {
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
}

public static class Physics2D {
    const float edge = 0.0001f;
    internal static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

    /// <summary>A collider on one of the mask's layers within radius of point, else null.</summary>
    public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) =>
        Engine.Live<Collider2D>().FirstOrDefault(c => (layerMask & 1 << c.gameObject.layer) != 0 && Distance(c.Box(), point) <= radius);

    static float Distance((float left, float bottom, float right, float top) b, Vector2 p) {
        float dx = Math.Max(Math.Max(b.left - p.x, p.x - b.right), 0), dy = Math.Max(Math.Max(b.bottom - p.y, p.y - b.top), 0);
        return (float)Math.Sqrt(dx * dx + dy * dy);
    }

    /// <summary>Moves the bodies, lands the falling ones and sends the contacts.</summary>
    internal static void Step() {
        float dt = Time.deltaTime;
        var colliders = Engine.Live<Collider2D>();
        var before = colliders.ToDictionary(c => c, c => c.Box());
        var bodies = Engine.Live<Rigidbody2D>();
        foreach (var b in bodies) {
            b.velocity += b.force * (dt / b.mass);
            b.force = new Vector2(0, 0);
            b.velocity.y -= 9.81f * b.gravityScale * dt;
            b.position += b.velocity * dt;
        }
        foreach (var b in bodies) {
            var c = b.GetComponent<Collider2D>();
            if (c == null || c.isTrigger || b.velocity.y >= 0) continue;
            var box = c.Box();
            var under = colliders.Where(o => o.gameObject != b.gameObject && !o.isTrigger && before[o].top <= before[c].bottom + edge)
                .Select(o => o.Box()).Where(o => o.left < box.right - edge && box.left < o.right - edge && o.bottom < box.top && box.bottom < o.top).ToList();
            if (under.Count == 0) continue;
            b.position = new Vector2(b.position.x, under.Max(o => o.top) + c.size.y / 2);
            b.velocity.y = 0;
        }
        var now = new HashSet<(Collider2D, Collider2D)>();
        foreach (var a in colliders)
            foreach (var o in colliders)
                if (a.id < o.id && a.gameObject != o.gameObject && (a.GetComponent<Rigidbody2D>() != null || o.GetComponent<Rigidbody2D>() != null) && Touch(a.Box(), o.Box()))
                    now.Add((a, o));
        foreach (var pair in now) Send(pair, touching.Contains(pair) ? "Stay" : "Enter");
        foreach (var pair in touching.Where(p => !now.Contains(p)).ToList()) Send(pair, "Exit");
        touching = now;
    }

    static bool Touch((float left, float bottom, float right, float top) a, (float left, float bottom, float right, float top) b) =>
        a.left <= b.right + edge && b.left <= a.right + edge && a.bottom <= b.top + edge && b.bottom <= a.top + edge;

    static void Send((Collider2D a, Collider2D b) pair, string phase) {
        if (pair.a.isTrigger || pair.b.isTrigger) {
            pair.a.gameObject.Send("OnTrigger" + phase + "2D", pair.b);
            pair.b.gameObject.Send("OnTrigger" + phase + "2D", pair.a);
        } else {
            pair.a.gameObject.Send("OnCollision" + phase + "2D", new Collision2D { gameObject = pair.b.gameObject });
            pair.b.gameObject.Send("OnCollision" + phase + "2D", new Collision2D { gameObject = pair.a.gameObject });
        }
    }
}

public class SpriteRenderer : Component {
    public bool flipX;
    public bool isVisible { get; internal set; }
}

/// <summary>Sees an orthographic view 5 units up and down from its centre, at 16:9.</summary>
public class Camera : Behaviour {
    internal static void See() {
        var camera = FindObjectOfType(typeof(Camera)) as Camera;
        if (camera == null) return;
        var centre = camera.transform.position;
        foreach (var r in Engine.Live<SpriteRenderer>()) {
            var p = r.transform.position;
            bool seen = Math.Abs(p.x - centre.x) <= 5 * 16 / 9f && Math.Abs(p.y - centre.y) <= 5;
            if (seen == r.isVisible) continue;
            r.isVisible = seen;
            r.gameObject.Send(seen ? "OnBecameVisible" : "OnBecameInvisible", null);
        }
    }
}
}
