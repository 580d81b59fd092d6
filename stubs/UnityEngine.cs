// A stand-in for the Unity engine: the host places prefabs with Object.Instantiate and runs Scene.Frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector2(float x, float y);

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 zero => new();
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
}

public struct Quaternion
{
}

public static class Mathf
{
    /// <summary>
    /// Math.Clamp throws when min is greater than max. Unity's Mathf.Clamp returns a value instead.
    /// </summary>
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public static class Random
{
    static System.Random random = new();
    /// <summary>
    /// NextSingle is below 1, so max is never returned. Unity's float Range includes max.
    /// </summary>
    public static float Range(float min, float max) => min + random.NextSingle() * (max - min);
    public static int Range(int min, int max) => random.Next(min, max);
}

public static class Time
{
    public static float deltaTime;
}

public static class Input
{
    internal static float horizontal;
    internal static bool fire1Down;
    public static float GetAxisRaw(string axisName) => axisName == "Horizontal" ? horizontal : 0;
    public static bool GetButtonDown(string buttonName) => buttonName == "Fire1" && fire1Down;
}

public class Object
{
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        // The copy keeps the original name. Unity appends "(Clone)", and Show and the tests rely
        // on the bare name here.
        var copy = new GameObject(original.name) { tag = original.tag, transform = new() { localPosition = position, rotation = rotation } };
        copy.components = original.components.Select(c => c.Clone(copy)).ToList();
        Scene.objects.Add(copy);
        return copy;
    }

    public static void Destroy(GameObject obj) => obj.destroyed = true;

    public static T FindObjectOfType<T>() => Scene.objects.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
}

public class GameObject : Object
{
    public string name;
    public string tag = "Untagged";
    public Transform transform = new();
    internal List<Component> components = new();
    internal bool destroyed;

    public GameObject(string name) => this.name = name;

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Transform
{
    public Transform parent;
    public Vector3 localPosition;
    public Quaternion rotation;

    public Vector3 position
    {
        // Only adds the parent's position. Unity also applies the parent's rotation and scale.
        get { return parent == null ? localPosition : parent.position + localPosition; }
        set { localPosition = parent == null ? value : value - parent.position; }
    }
}

public class Component : Object
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;

    public bool CompareTag(string tag) => gameObject.tag == tag;

    // A copy; a child transform (a gun) in a field is copied onto owner.
    internal Component Clone(GameObject owner)
    {
        var copy = (Component)MemberwiseClone();
        copy.gameObject = owner;
        foreach (var field in GetType().GetFields())
            if (field.GetValue(this) is Transform child && child.parent == transform)
                field.SetValue(copy, new Transform { parent = owner.transform, localPosition = child.localPosition });
        return copy;
    }
}

public class MonoBehaviour : Component
{
}

public class Camera : Component
{
}

public class Collider2D : Component
{
}

public class BoxCollider2D : Collider2D
{
    public Vector2 size;
}

// A frame: Start, Update, OnTriggerEnter2D on both sides of each new overlap, then Destroy takes effect.
public static class Scene
{
    public static List<GameObject> objects = new();
    static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new();
    static HashSet<Component> started = new();
    static bool fire1Held;

    public static void Clear()
    {
        objects.Clear();
        fire1Held = false;
    }

    public static void Frame(float deltaTime, float horizontal = 0, bool fire1 = false)
    {
        Time.deltaTime = deltaTime;
        Input.horizontal = horizontal;
        Input.fire1Down = fire1 && !fire1Held;
        fire1Held = fire1;
        foreach (var component in objects.SelectMany(o => o.components).ToList())
        {
            if (started.Add(component))
                Send(component, "Start");
            Send(component, "Update");
        }

        var colliders = objects.SelectMany(o => o.components).OfType<BoxCollider2D>().ToList();
        var now = (from a in colliders from b in colliders let d = a.transform.position - b.transform.position
            where a != b && Math.Abs(d.x) * 2 < a.size.x + b.size.x && Math.Abs(d.y) * 2 < a.size.y + b.size.y select (a, b)).ToHashSet();
        foreach (var (self, other) in now.Except(touching))
            foreach (var component in self.gameObject.components)
                Send(component, "OnTriggerEnter2D", other);
        touching = now;
        objects.RemoveAll(o => o.destroyed);
    }

    static void Send(Component component, string method, params object[] args)
    {
        // Finds only non-public methods, so a public Start, Update or OnTriggerEnter2D is never
        // called. Unity calls those too.
        component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, args);
    }
}
