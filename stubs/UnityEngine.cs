// Stand-in for the Unity engine; the host drives it through Engine.
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    public static List<GameObject> scene = new();
    public static List<(Collider2D self, Collider2D other)> contacts = new();
    public static bool quit;
    static HashSet<MonoBehaviour> started = new();

    // A frame of 0.02 s
    public static void Frame()
    {
        var behaviours = Object.FindObjectsOfType<MonoBehaviour>();
        Call(behaviours.Where(started.Add), "Start");
        if (Time.timeScale > 0)
        {
            Call(behaviours, "FixedUpdate");
            foreach (var rb in Object.FindObjectsOfType<Rigidbody2D>())
            {
                var body = rb.GetComponent<Collider2D>();
                contacts.RemoveAll(c => rb.velocity.y > 0 && (c.self == body || c.other == body));
                if (!contacts.Exists(c => c.self == body))
                {
                    rb.velocity.y -= 9.81f * Time.deltaTime;
                    rb.transform.Translate(rb.velocity * Time.deltaTime);
                }
            }
        }
        Call(behaviours, "Update");
        Input.was = Input.held;
    }

    public static void Touch(Collider2D a, Collider2D b)
    {
        Call(Object.FindObjectsOfType<MonoBehaviour>().Where(started.Add), "Start");
        var trigger = a.isTrigger || b.isTrigger;
        foreach (var (self, other) in new[] { (a, b), (b, a) })
        {
            contacts.Add((self, other));
            Call(self.gameObject.GetComponents<MonoBehaviour>(), trigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D", trigger ? other : new Collision2D(other.gameObject));
        }
    }

    static void Call(IEnumerable<MonoBehaviour> behaviours, string method, params object[] args)
    {
        foreach (var b in behaviours)
        {
            // Only non-public methods are found here, so a public Start or Update never runs,
            // unlike Unity, which calls these methods whatever their access.
            b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(b, args);
        }
    }
}

public class Object
{
    public static T FindObjectOfType<T>() => FindObjectsOfType<T>().FirstOrDefault();
    public static T[] FindObjectsOfType<T>() => Engine.scene.SelectMany(g => g.GetComponents<T>()).ToArray();
    /// <summary>
    /// Removes at once and only a GameObject, unlike Unity, which destroys after the current update
    /// and can also remove a single component.
    /// </summary>
    public static void Destroy(Object obj) => Engine.scene.Remove(obj as GameObject);

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        // The copy keeps the original name, unlike Unity, which adds "(Clone)".
        var copy = new GameObject(original.name) { layer = original.layer, transform = { position = position } };
        original.components.ForEach(c => copy.Add((Component)c.MemberwiseClone()));
        return copy;
    }
}

public class GameObject : Object
{
    public string name, tag;
    public int layer;
    public bool activeSelf = true;
    public Transform transform = new();
    internal List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        Engine.scene.Add(this);
    }

    /// <summary>
    /// Inactive objects are found too, unlike Unity, which returns only active ones.
    /// </summary>
    public static GameObject Find(string name) => Engine.scene.FindLast(g => g.name == name);
    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new() => Add(new T());
    public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();
    public T[] GetComponents<T>() => components.OfType<T>().ToArray();

    internal T Add<T>(T component) where T : Component
    {
        component.gameObject = this;
        components.Add(component);
        return component;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component;

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;
    public void Translate(Vector3 t) => position = new Vector3(position.x + t.x, position.y + t.y, position.z + t.z);
}

public record struct Vector2(float x, float y)
{
    public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
}

public record struct Vector3(float x, float y, float z)
{
    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
}

public struct Quaternion;

public record struct LayerMask(int value);

public class Rigidbody2D : Component
{
    public Vector2 velocity;
}

public class Collider2D : Component
{
    public bool isTrigger;
}

public record Collision2D(GameObject gameObject);

public static class Physics2D
{
    public static bool IsTouchingLayers(Collider2D collider, LayerMask layerMask) =>
        Engine.contacts.Exists(c => c.self == collider && (layerMask.value >> c.other.gameObject.layer & 1) == 1);
}

public enum KeyCode
{
    Mouse0
}

public static class Input
{
    public static bool held, was;
    /// <summary>
    /// The key argument is ignored: one shared state stands for every key.
    /// </summary>
    public static bool GetKeyDown(KeyCode key) => held && !was;
    public static bool GetKey(KeyCode key) => held;
    public static bool GetKeyUp(KeyCode key) => was && !held;
}

public static class Time
{
    public static float timeScale = 1;
    public static float deltaTime => 0.02f * timeScale;
}

public class AudioSource : Component
{
    public void Play() => Console.WriteLine(gameObject.name + " played a sound");
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class PlayerPrefs
{
    static Dictionary<string, int> ints = new();
    public static int GetInt(string key, int defaultValue) => ints.GetValueOrDefault(key, defaultValue);
    public static void SetInt(string key, int value) => ints[key] = value;
}

public static class Application
{
    public static void Quit() => Engine.quit = true;
}
