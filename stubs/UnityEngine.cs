// Stand-in for the Unity engine: what Disk and the example call. No physics step, rendering or sound.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public static Vector3 zero => new Vector3(0, 0, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    public Vector3 normalized => magnitude > 0 ? this * (1 / magnitude) : zero;
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
    public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public class Object
{
    /// <summary>
    /// Only the tag is copied and the parent set here, while Unity clones the whole object with its
    /// components.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Transform parent) => new GameObject { tag = original.tag, transform = { parent = parent } };
    /// <summary>
    /// The object leaves the scene at once here, while Unity destroys it only after the current
    /// frame's update.
    /// </summary>
    public static void Destroy(Object obj) => GameObject.scene.Remove(obj as GameObject);
}

public class Transform
{
    public Vector3 position;
    public Transform parent;
}

public class GameObject : Object
{
    // The objects of the scene now running.
    public static List<GameObject> scene = new List<GameObject>();
    public string tag;
    public Transform transform = new Transform();
    private List<Component> components = new List<Component>();

    public GameObject()
    {
        scene.Add(this);
    }

    public static GameObject FindGameObjectWithTag(string tag) => scene.Find(o => o.tag == tag);
    public bool CompareTag(string tag) => this.tag == tag;
    public T GetComponent<T>() => (T)(object)components.Find(c => c is T);

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    // Calls the named method on each component that has it, as the engine does.
    public void SendMessage(string methodName, params object[] args)
    {
        foreach (Component component in components)
        {
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, args);
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
}

public class Collider : Component
{
}

[Flags]
public enum RigidbodyConstraints
{
    None,
    FreezeRotationX = 1,
    FreezeRotationZ = 2
}

public class Rigidbody : Component
{
    public Vector3 velocity;
    public RigidbodyConstraints constraints;

    /// <summary>
    /// Velocity changes at once by force times deltaTime here, as for a mass of 1, while Unity
    /// applies the force at the next physics step and divides by the mass.
    /// </summary>
    public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;
}

public class AudioSource : Component
{
    public int plays;

    public void Play() => plays++;
}

public static class Time
{
    public static float deltaTime = 0.02f;
}

public static class Random
{
    private static System.Random generator = new();

    public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);
}
