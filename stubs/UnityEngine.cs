// A plain stand-in for the Unity engine: only what the scripts in src/ call.
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public class SerializeField : Attribute { }

public enum KeyCode { LeftArrow, RightArrow }

public record struct Vector3(float x, float y, float z);

public record struct Quaternion(float x, float y, float z)
{
    /// <summary>
    /// Keeps the three angles as given, whereas Unity's Euler returns a rotation with four
    /// quaternion components.
    /// </summary>
    public static Quaternion Euler(float x, float y, float z) => new(x, y, z);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Cursor
{
    public static bool visible;
}

public static class Application
{
    public static bool QuitAsked;

    public static void Quit() => QuitAsked = true;
}

public static class Input
{
    public static HashSet<KeyCode> Held = new();

    public static bool GetKey(KeyCode key) => Held.Contains(key);
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;
}

public class GameObject
{
    private List<Component> components = new();
    private bool awoken;
    public string tag;
    public bool activeSelf { get; private set; } = true;
    public Transform transform = new();

    public GameObject() => SceneManager.Objects.Add(this);

    public void SetActive(bool value)
    {
        activeSelf = value;
        if (value && !awoken)
        {
            awoken = true;
            SendMessage("Awake");
            SendMessage("Start");
        }
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    /// <summary>
    /// A method that no component has is skipped silently; Unity's SendMessage by default logs an
    /// error when there is no receiver.
    /// </summary>
    public void SendMessage(string methodName, object value = null) => components.ForEach(c => c.Call(methodName, value));
}

public class Component
{
    public GameObject gameObject;
    public string tag => gameObject.tag;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    internal void Call(string methodName, object value = null)
    {
        var method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
        method?.Invoke(this, value == null ? null : new[] { value });
    }
}

public class Collider2D : Component { }

public class ParticleSystem : Component
{
    public bool isPlaying;

    public void Play() => isPlaying = true;
}

public class Rigidbody2D : Component
{
    public float angularVelocity;

    public void AddTorque(float torque) => angularVelocity += torque * SceneManager.FixedStep;
}

public class MonoBehaviour : Component
{
    public void Invoke(string methodName, float time) => SceneManager.Invokes.Add((SceneManager.Time + time, this, methodName));
}
