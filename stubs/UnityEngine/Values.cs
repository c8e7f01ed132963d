// Stand-in for the Unity engine: not Unity's code, a plain replacement that lets the scripts run
// here. Vectors, time, randomness, input, animation values, scene loading and the UI button.
// Members marked "stand-in's own" are not Unity's.
using System;
using System.Collections.Generic;

namespace UnityEngine {

public struct Vector2 {
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
    public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
    public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
    public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
}

public struct Vector3 {
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
    /// <summary>Equal within a small tolerance, as Unity's.</summary>
    public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
    public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
    public override bool Equals(object other) => other is Vector3 v && this == v;
    public override int GetHashCode() => (x, y, z).GetHashCode();
    public override string ToString() => FormattableString.Invariant($"({x:0.00}, {y:0.00}, {z:0.00})");

    /// <summary>Never overshoots, and lands exactly on the target.</summary>
    public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
        var way = target - current;
        var distance = way.magnitude;
        return distance <= maxDistanceDelta || distance == 0 ? target : current + way / distance * maxDistanceDelta;
    }

    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
}

/// <summary>Just what transform.rotation and Instantiate need: no rotation maths.</summary>
public struct Quaternion {
    public float x, y, z, w;
    public static Quaternion identity => new Quaternion { w = 1 };
}

public struct LayerMask {
    public int value;
    public static implicit operator int(LayerMask mask) => mask.value;
    public static implicit operator LayerMask(int value) => new LayerMask { value = value };
}

public static class Time {
    /// <summary>
    /// Every frame lasts a fixed 0.02 s in this stub, unlike Unity, where deltaTime varies from
    /// frame to frame.
    /// </summary>
    public static float deltaTime = 0.02f;
    public static float time;
}

public static class Random {
    static System.Random random = new System.Random();
    public static void InitState(int seed) => random = new System.Random(seed);
    /// <summary>Excludes max.</summary>
    public static int Range(int min, int max) => random.Next(min, max);
    /// <summary>Includes max.</summary>
    public static float Range(float min, float max) => min + (max - min) * random.Next((1 << 24) + 1) / (1 << 24);
}

public static class Input {
    static float horizontal;
    internal static HashSet<string> held = new HashSet<string>(), before = new HashSet<string>();

    /// <summary>Stand-in's own: what the host holds from the next frame on.</summary>
    public static void Hold(float horizontalAxis, IEnumerable<string> buttons) {
        horizontal = horizontalAxis;
        held = new HashSet<string>(buttons);
    }

    /// <summary>
    /// Any axis other than Horizontal reads 0 in this stub, whereas Unity throws for an axis that
    /// is not set up.
    /// </summary>
    public static float GetAxisRaw(string axisName) => axisName == "Horizontal" ? horizontal : 0;
    public static bool GetButtonDown(string buttonName) => held.Contains(buttonName) && !before.Contains(buttonName);
    public static bool GetButtonUp(string buttonName) => before.Contains(buttonName) && !held.Contains(buttonName);
}

public class Animator : Behaviour {
    Dictionary<string, object> values = new Dictionary<string, object>();
    public void SetBool(string name, bool value) => values[name] = value;
    public void SetFloat(string name, float value) => values[name] = value;
    public bool GetBool(string name) => values.TryGetValue(name, out var v) && (bool)v;
    public float GetFloat(string name) => values.TryGetValue(name, out var v) ? (float)v : 0;
}

public static class Application {
    /// <summary>Tells the host's part, which ends the program.</summary>
    public static void Quit() => Engine.quit = true;
    public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
}
}

namespace UnityEngine.SceneManagement {
public static class SceneManager {
    /// <summary>Loaded at the end of the frame.</summary>
    public static void LoadScene(string sceneName) => Engine.pending = sceneName;
}
}

namespace UnityEngine.Events {
public delegate void UnityAction();

public class UnityEvent {
    UnityAction calls;
    public void AddListener(UnityAction call) => calls += call;
    public void Invoke() => calls?.Invoke();
}
}

namespace UnityEngine.UI {
public class Button : Behaviour {
    public Events.UnityEvent onClick = new Events.UnityEvent();
}
}
