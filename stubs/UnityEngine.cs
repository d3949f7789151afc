// A plain stand-in for the Unity engine, which cannot run here: only the members that the scripts,
// TimeBody and the example call, in the engine's own names. It renders, plays and loads nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public bool CompareTag(string tag) => gameObject.tag == tag;
    }

    public class Behaviour : Component { public bool enabled = true; }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Debug.Log(message);
    }

    public class GameObject
    {
        readonly List<Component> components = new List<Component>();
        /// <summary>
        /// Any tag string is accepted here; Unity throws when a tag that is not defined in the
        /// project is assigned.
        /// </summary>
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject() => transform = AddComponent<Transform>();
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            Deliver(component, "Awake", null);
            return component;
        }

        /// <summary>Runs the named method, public or private, on each component that has it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A message that no component has is skipped silently here, while Unity's SendMessage
            // by default logs an error when nothing receives it.
            foreach (var component in components.ToArray()) Deliver(component, methodName, value);
        }

        static void Deliver(Component component, string methodName, object value) =>
            component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                ?.Invoke(component, value == null ? null : new[] { value });
    }

    /// <summary>No parents here, so the local position is the position.</summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localPosition { get => position; set => position = value; }
        public Quaternion rotation;
    }

    public record struct Vector3(float x, float y, float z);
    public record struct Quaternion(float x, float y, float z, float w);
    public record struct Color(float r, float g, float b, float a = 1);

    public class Light : Behaviour
    {
        public float intensity;
        public Color color;
    }

    public class Material { public string name; }

    public static class RenderSettings
    {
        public static Material skybox;
        public static Color ambientLight;
    }

    public class Collider : Component { }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float fixedDeltaTime = 0.02f;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }
    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        /// <summary>
        /// sceneLoaded fires at once here, before LoadScene returns, while Unity finishes a load in
        /// a later frame.
        /// </summary>
        public static void LoadScene(string sceneName) =>
            sceneLoaded?.Invoke(new Scene { name = sceneName }, LoadSceneMode.Single);
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}

namespace UnityEngine.UI
{
    /// <summary>Placeholder: the scripts name this namespace but use none of it.</summary>
    public class Image { }
}
