// A plain stand-in for the Unity engine: only what src/ and the start call.
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;
using N = System.Numerics.Vector3;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Only a Component works here: a GameObject argument throws, while Unity accepts either.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) => ((Component)target).gameObject.scene = new("DontDestroyOnLoad");
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new();
        public readonly RectTransform transform;
        public bool activeSelf = true;
        public SceneManagement.Scene scene;
        public GameObject() => transform = AddComponent<RectTransform>();
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public void SetActive(bool value) => activeSelf = value;
        /// <summary>
        /// A method no component has is skipped silently, unlike Unity, which by default logs a
        /// missing receiver.
        /// </summary>
        public void SendMessage(string methodName) => components.ToList()
            .ForEach(c => c.GetType().GetMethod(methodName, Instance | Public | NonPublic)?.Invoke(c, null));
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position, eulerAngles;
        public void Rotate(Vector3 axis, float angle) => eulerAngles = (N)eulerAngles + (N)axis * angle;
    }

    public class RectTransform : Transform;

    public static class RectTransformUtility
    {
        /// <summary>
        /// Ignores the camera and always returns true, unlike Unity, which projects the point
        /// through the camera onto the rectangle's plane.
        /// </summary>
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector3 screen, Camera cam, out Vector3 world)
        {
            world = new(screen.x, screen.y, rect.position.z);
            return true;
        }
    }

    public class Behaviour : Component { public bool enabled = true; }
    public class MonoBehaviour : Behaviour;
    public class Camera : Behaviour;
    public class AudioClip : Object;
    public class Texture : Object;

    public class AudioSource : Behaviour
    {
        public bool isPlaying;
        public void Play() => isPlaying = true;
        public void PlayOneShot(AudioClip clip, float volumeScale) => Play();
    }

    /// <summary>
    /// Fixed, unlike Unity, where it changes every frame.
    /// </summary>
    public static class Time { public static float deltaTime = 0.02f; }

    public record struct Vector3(float x, float y, float z)
    {
        public static implicit operator N(Vector3 v) => new(v.x, v.y, v.z);
        public static implicit operator Vector3(N v) => new(v.X, v.Y, v.Z);
        public static Vector3 forward => new(0, 0, 1);
        public static float Distance(Vector3 a, Vector3 b) => N.Distance(a, b);
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => N.Lerp(a, b, System.Math.Clamp(t, 0, 1));
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { public Vector3 position, delta; public Camera enterEventCamera; }
    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
    public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(string name);

    public static class SceneManager
    {
        private static Scene active;
        public static void LoadScene(string sceneName) => active = new(sceneName);
        public static Scene GetActiveScene() => active;
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour;
    public class Text : MonoBehaviour;
    public class RawImage : MonoBehaviour { public Texture texture; }
}

namespace UnityEngine.Video
{
    // Decodes nothing: a clip of 30 frames that starts over or pauses.
    public class VideoPlayer : Behaviour
    {
        public bool isLooping, isPaused;
        public Texture texture;
        private int frame;
        private void Update()
        {
            texture ??= new Texture();
            if (++frame % 30 == 0) isPaused = !isLooping;
        }
    }
}
