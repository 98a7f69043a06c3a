// Stand-in for the Unity engine: the members the scripts call, and the engine's side.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
public enum ForceMode { Acceleration }
public enum KeyCode { N }
public class HeaderAttribute : Attribute { public HeaderAttribute (string header) { } }

public class GameObject {
    internal static List<GameObject> level = new ();
    internal List<Component> parts = new ();
    public string tag = "Untagged";
    public bool activeSelf = true;
    public GameObject () { level.Add (this); }
    public static void NewLevel () => level = new ();
    public void SetActive (bool value) => activeSelf = value;
    public T GetComponent<T> () => parts.OfType<T> ().FirstOrDefault ();
    public T AddComponent<T> () where T : Component, new () { var component = new T { gameObject = this }; parts.Add (component); return component; }
    public void SendMessage (string name, params object[] value) {
        foreach (var component in parts)
            component.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke (component, value);
    }
}

public class Component {
    public static T FindObjectOfType<T> () => GameObject.level.SelectMany (g => g.parts).OfType<T> ().FirstOrDefault ();
    public GameObject gameObject;
    public string tag => gameObject.tag;
    public T GetComponent<T> () => gameObject.GetComponent<T> ();
}

public class MonoBehaviour : Component {
    public static void print (object message) => Console.WriteLine (message);
}

public class Collider : Component { }
public class Collision { public GameObject gameObject; }

public class Rigidbody : Component {
    public Vector3 velocity;
    /// <summary>
    /// Ignores the mode and changes the velocity at once, along world axes. Unity applies the force
    /// in the body's local space at the next physics step.
    /// </summary>
    public void AddRelativeForce (Vector3 force, ForceMode mode) => velocity += force * Time.deltaTime;
}

public record struct Vector3 (float x, float y, float z) {
    public static Vector3 forward => new (0, 0, 1);
    public static Vector3 operator * (Vector3 a, float d) => new (a.x * d, a.y * d, a.z * d);
    public static Vector3 operator + (Vector3 a, Vector3 b) => new (a.x + b.x, a.y + b.y, a.z + b.z);
    public float magnitude => MathF.Sqrt (x * x + y * y + z * z);
}

public class Camera : Component {
    public float fieldOfView = 60;
    /// <summary>
    /// Throws when no object is tagged MainCamera, whereas Unity returns null.
    /// </summary>
    public static Camera main => GameObject.level.First (g => g.tag == "MainCamera").GetComponent<Camera> ();
}

public static class Time { public static float deltaTime => 0.02f; }

public static class Input {
    public static KeyCode? held;
    public static bool GetKey (KeyCode key) => held == key;
}

public static class PlayerPrefs {
    /// <summary>
    /// Values live only in memory for the process. Unity saves them between runs.
    /// </summary>
    static Dictionary<string, int> ints = new ();
    public static int GetInt (string key) => ints.GetValueOrDefault (key);
    public static void SetInt (string key, int value) => ints[key] = value;
}
}

namespace UnityEngine.UI {
public class Image : Component {
    public float fillAmount { get; set => field = Math.Clamp (value, 0, 1); } = 1;
}
}
