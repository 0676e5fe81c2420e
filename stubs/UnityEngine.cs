// A stand-in for the Unity engine, not the engine: what the scripts and a scene's caller use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class GameObject {
    private readonly List<Component> components = new();
    private readonly List<GameObject> children = new();

    public T AddComponent<T>() where T : Component, new() {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public GameObject AddChild() {
        GameObject child = new GameObject();
        children.Add(child);
        return child;
    }

    public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

    public T GetComponentInChildren<T>() {
        T found = GetComponent<T>();
        foreach (GameObject child in children) if (found == null) found = child.GetComponentInChildren<T>();
        return found;
    }

    /// <summary>
    /// Missing methods are skipped silently here; Unity's default SendMessage logs an error
    /// instead.
    /// </summary>
    public void SendMessage(string methodName) {
        foreach (Component component in components)
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public
                | BindingFlags.NonPublic)?.Invoke(component, null);
    }
}

public class Component {
    public GameObject gameObject;
    public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
}

public class MonoBehaviour : Component { }
public class Animator : Component { }
/// <summary>
/// Color starts all zero here; Unity's SpriteRenderer starts opaque white.
/// </summary>
public class SpriteRenderer : Component { public Color color; }

public struct Color {
    public float r, g, b, a;
    public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
}

public static class Mathf {
    public static float SmoothStep(float from, float to, float t) {
        t = Math.Clamp(t, 0f, 1f);
        return from + (to - from) * t * t * (3f - 2f * t);
    }
}

/// <summary>
/// Settable here; in Unity, Time.time is read-only.
/// </summary>
public static class Time { public static float time; }

public static class Debug {
    public static void Log(object message) { Console.WriteLine(message); }
}
