// Stand-in for the Unity engine's API, which can't run here: only the members the scripts and
// their host call, in plain C#. The UI text and scene loading are in EngineUI.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 right => new Vector3(1, 0, 0);
    public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
    /// <summary>
    /// A zero vector gives NaN parts here, while Unity returns the zero vector when the magnitude
    /// is tiny.
    /// </summary>
    public Vector3 normalized => this * (1 / magnitude);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public static Vector3 Cross(Vector3 a, Vector3 b) =>
        new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public static class Mathf
{
    public static float Sin(float f) => (float)Math.Sin(f);
    public static int FloorToInt(float f) => (int)Math.Floor(f);
}

public static class Time
{
    public static float deltaTime, time;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public class GameObject
{
    static readonly List<GameObject> scene = new List<GameObject>();
    readonly List<Component> components = new List<Component>();
    public string name, tag = "Untagged";
    public bool activeSelf { get; private set; } = true;
    public Transform transform { get; }

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        scene.Add(this);
    }

    /// <summary>
    /// This only sets the flag; Unity also calls OnEnable or OnDisable on the object's scripts.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;
    public bool CompareTag(string tag) => this.tag == tag;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    /// <summary>The first active object of that name or tag, else null.</summary>
    public static GameObject Find(string name) => scene.Find(o => o.activeSelf && o.name == name);

    public static GameObject FindGameObjectWithTag(string tag) => scene.Find(o => o.activeSelf && o.tag == tag);

    /// <summary>Calls the named method, private ones too, on each script of the object.</summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var script in components.OfType<MonoBehaviour>().ToList())
        {
            var method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // A script without the method is skipped silently here, whereas Unity by default logs
            // an error when no script receives a message.
            method?.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public override string ToString() => $"{name} ({GetType()})";
    internal static void Clear() => scene.Clear();
}

public class Component
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
}

public class MonoBehaviour : Component
{
    public static void print(object message) => Debug.Log(message);
}

public class Transform : Component
{
    public Vector3 position, forward = new Vector3(0, 0, 1), right = Vector3.right;

    public void LookAt(Transform target)
    {
        forward = (target.position - position).normalized;
        right = Vector3.Cross(new Vector3(0, 1, 0), forward).normalized;
    }

    /// <summary>Moves along the object's own axes, as the engine does by default.</summary>
    public void Translate(Vector3 v) => position = position + right * v.x + Vector3.Cross(forward, right) * v.y + forward * v.z;
}

public class Collider : Component { }

public class Collision
{
    public GameObject gameObject { get; }
    public Collision(GameObject hit) => gameObject = hit;
}

public class Rigidbody : Component
{
    public bool isKinematic;
}

public class MeshRenderer : Component
{
    public bool enabled = true;
}
