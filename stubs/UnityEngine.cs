// A plain stand-in for Unity: engine, physics, input device, screen and audio.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;
namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
}

public struct Quaternion
{
    internal Vector3 euler;
    public static Quaternion identity => default;
    /// <summary>
    /// Keeps the raw angles, which Engine prints; Unity computes an actual rotation quaternion from
    /// them.
    /// </summary>
    public static Quaternion Euler(float x, float y, float z) => new Quaternion { euler = new Vector3(x, y, z) };
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
    public static Vector3 insideUnitSphere =>
        new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f)) is var point && point.magnitude <= 1 ? point : insideUnitSphere;
}

public class Object
{
    public static void Destroy(GameObject obj, float t = 0) => obj.destroyTime = Time.time + t;
    public static void DontDestroyOnLoad(GameObject target) => target.kept = true;

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name + "(Clone)", original.components.Select(c => (Component)c.MemberwiseClone()).ToArray())
            { tag = original.tag, transform = { position = position, rotation = rotation } };
        GameObject.scene.Add(copy);
        return copy;
    }
}

public class GameObject : Object
{
    internal static List<GameObject> scene = new();
    internal Component[] components;
    internal bool active = true, started, kept;
    internal float destroyTime = float.MaxValue;
    public string name, tag;
    public Transform transform = new();

    public GameObject(string name, params Component[] components)
    {
        this.name = name;
        this.components = components;
        foreach (var component in components) component.gameObject = this;
    }

    public static GameObject Find(string name) => scene.Find(g => g.active && g.name == name);
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public bool CompareTag(string tag) => this.tag == tag;
    public void SetActive(bool value) => active = value;
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;
    public void SetPositionAndRotation(Vector3 position, Quaternion rotation) => (this.position, this.rotation) = (position, rotation);
}

public class Rigidbody : Component
{
    public Vector3 velocity, angularVelocity;
}

public class Collider : Component
{
    public Vector3 ClosestPoint(Vector3 point)
    {
        var offset = point + transform.position * -1;
        // Treats every collider as a sphere of radius 0.3 around its position, while Unity uses
        // the collider's actual shape.
        return transform.position + offset * MathF.Min(1, 0.3f / offset.magnitude);
    }
}

public class AudioSource : Component
{
    public void Play() => Console.WriteLine(gameObject.name + " plays");
}

public class WaitForSeconds
{
    internal float endTime;
    public WaitForSeconds(float seconds) => endTime = Time.time + seconds;
}

public class MonoBehaviour : Component
{
    internal static List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new();

    public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) coroutines.Add((this, routine)); }
}

public enum KeyCode { R, Q }

public static class Input
{
    internal static string[] keys;
    internal static bool firstFrame;

    /// <summary>
    /// Returns -1, 0 or 1 at once from the held keys, without the smoothing Unity applies to
    /// keyboard axes.
    /// </summary>
    public static float GetAxis(string axisName) => axisName == "Horizontal" ? Axis("left", "right") : Axis("down", "up");
    static float Axis(string negative, string positive) => (keys.Contains(positive) ? 1 : 0) - (keys.Contains(negative) ? 1 : 0);
    public static bool GetKeyDown(KeyCode key) => firstFrame && keys.Contains(key.ToString());
    public static bool GetMouseButton(int button) => keys.Contains("mouse" + button);
}

public static class Time
{
    internal static int frames;
    public static float time => frames * 0.02f;
}

public static class Application
{
    /// <summary>
    /// Ends Engine.Play by giving it an empty console input, rather than closing the player as
    /// Unity does.
    /// </summary>
    public static void Quit() => Console.SetIn(System.IO.TextReader.Null);
}

public static class Engine
{
    public static void Play()
    {
        while (Console.ReadLine() is string line)
        {
            var words = line.Split(' ');
            Input.keys = words[1..];
            Input.firstFrame = true;
            for (int i = 0; i < int.Parse(words[0]); i++) Frame();
            Console.WriteLine($"{Time.time:0.00}s" + string.Concat(GameObject.scene.Where(g => g.active).Select(g =>
                " | " + (g.GetComponent<Text>()?.text ?? g.name + Show(g.transform.position) + Show(g.transform.rotation.euler)))));
        }
    }

    static string Show(Vector3 v) => $" ({v.x + 0:0.00}, {v.y + 0:0.00}, {v.z + 0:0.00})";

    static void Frame()
    {
        var objects = GameObject.scene.ToList();
        foreach (var g in objects.Where(g => !g.started)) Call(g, "Start");
        objects.ForEach(g => g.started = true);
        foreach (var g in objects) Call(g, "FixedUpdate");
        foreach (var g in objects) g.transform.position += (g.GetComponent<Rigidbody>()?.velocity ?? default) * 0.02f;
        var colliders = objects.Select(g => g.GetComponent<Collider>()).Where(c => c != null).ToList();
        foreach (var a in colliders)
            foreach (var b in colliders)
                if (a != b && (a.transform.position + b.transform.position * -1).magnitude < 0.6f)
                    Call(a.gameObject, "OnTriggerEnter", b);
        Time.frames++;
        foreach (var g in objects) Call(g, "Update");
        MonoBehaviour.coroutines.RemoveAll(c => !GameObject.scene.Contains(c.owner.gameObject)
            || ((WaitForSeconds)c.routine.Current).endTime <= Time.time && !c.routine.MoveNext());
        GameObject.scene.RemoveAll(g => g.destroyTime <= Time.time);
        Input.firstFrame = false;
    }

    static void Call(GameObject g, string method, params object[] args)
    {
        foreach (var component in g.components)
            component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, args);
    }
}
