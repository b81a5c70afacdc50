// Stand-in for the Unity engine: only what src/Assets calls. It draws and plays nothing; Debug and Gizmos write lines.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public record struct Vector2(float x, float y) {
    public static float Distance(Vector2 a, Vector2 b) => float.Hypot(a.x - b.x, a.y - b.y);
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y);
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
}

public record struct Vector3(float x, float y, float z = 0) {
    public static Vector3 zero => new();
    public static Vector3 one => new(1, 1, 1);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
}

public record struct Color(float r, float g, float b, float a) {
    public static Color red => new(1, 0, 0, 1);
}

public record struct Color32(byte r, byte g, byte b, byte a);

public struct SpriteRenderer {
    public Color32 color;
}

public class AudioSource {
    public float volume, pitch;
}

public class Transform {
    public Vector3 position, localScale;
    internal Transform parent;
    public void SetParent(Transform p) => parent = p;
    public void Translate(Vector3 v) => position += v;
}

public class GameObject {
    internal MonoBehaviour behaviour;
    public Transform transform => behaviour.transform;
}

public class MonoBehaviour {
    internal static List<MonoBehaviour> Scene = new();
    public Transform transform = new();

    public static GameObject Instantiate(GameObject prefab) {
        var clone = (MonoBehaviour) prefab.behaviour.MemberwiseClone();
        // Unlike Unity, which copies the prefab's transform, the clone gets a fresh Transform, so
        // position and localScale start at zero.
        clone.transform = new();
        Scene.Add(clone);
        clone.Call("Awake");
        return new() { behaviour = clone };
    }

    /// <summary>
    /// Removes at once, where Unity destroys only after the current frame's updates.
    /// </summary>
    public static void Destroy(GameObject obj) => Scene.Remove(obj.behaviour);

    internal void Call(string method) => GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(this, null);
}

public static class Random {
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    public static float Range(float min, float max) => min + (max - min) * System.Random.Shared.NextSingle();
}

public static class Mathf {
    public static float Pow(float f, float p) => MathF.Pow(f, p);
    public static float Log(float f, float p) => MathF.Log(f, p);
    public static float Sin(float f) => MathF.Sin(f);
    public static int CeilToInt(float f) => (int) MathF.Ceiling(f);
}

public static class Application {
    public static int targetFrameRate = 60;
}

public static class Time {
    /// <summary>
    /// Fixed at one frame of targetFrameRate, where Unity measures the real frame time.
    /// </summary>
    public static float deltaTime => 1f / Application.targetFrameRate;
}

public enum KeyCode { F1, Equals, Minus }

// A frame's input is a line of text: the name of the key held, or the scroll wheel's move.
public static class Input {
    internal static string Now = "", Last = "";
    public static bool GetKey(KeyCode key) => Now == key + "";
    public static bool GetKeyDown(KeyCode key) => GetKey(key) && Last != key + "";
    public static bool GetKeyUp(KeyCode key) => Last == key + "" && !GetKey(key);
    /// <summary>
    /// The axis name is ignored here, unlike Unity.
    /// </summary>
    public static float GetAxisRaw(string axis) => float.TryParse(Now, out float f) ? f : 0;
}

public static class Debug {
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Gizmos {
    public static Color color;
    public static void DrawWireCube(Vector3 center, Vector3 size) => Console.WriteLine($"wire cube {size} at {center}, {color}");
}
