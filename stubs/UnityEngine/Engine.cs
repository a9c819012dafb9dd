// A plain stand-in for the Unity engine, not the engine itself: the frame loop, the frame's input,
// the camera and the components that only keep state (no audio, physics or rendering).
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The engine's part of a run: the scene, the frame's input and the frame loop.
    /// </summary>
    public static class Engine
    {
        public static readonly List<GameObject> scene = new List<GameObject>();
        /// <summary>
        /// Keys and mouse buttons that went down this frame.
        /// </summary>
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        /// <summary>
        /// The pointer, in pixels, and the object under it.
        /// </summary>
        public static Vector3 mousePosition;
        public static GameObject pointed;
        public static bool quitCalled;
        private static readonly HashSet<Component> started = new HashSet<Component>();

        /// <summary>
        /// Empties the scene and the input for a new run.
        /// </summary>
        public static void Reset()
        {
            scene.Clear();
            keysDown.Clear();
            started.Clear();
            pointed = null;
            quitCalled = false;
        }

        /// <summary>
        /// One frame: Start once for each new behaviour, OnMouseOver on the object under the
        /// pointer, then Update on each behaviour still in the scene; then the keys are released.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject gameObject in scene)
            {
                foreach (Component component in gameObject.components)
                {
                    if (component is MonoBehaviour behaviour)
                        behaviours.Add(behaviour);
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (started.Add(behaviour))
                    Call(behaviour, "Start");
            }
            if (pointed != null && scene.Contains(pointed))
            {
                foreach (Component component in pointed.components.ToArray())
                {
                    if (component is MonoBehaviour behaviour)
                        Call(behaviour, "OnMouseOver");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (scene.Contains(behaviour.gameObject))
                    Call(behaviour, "Update");
            }
            keysDown.Clear();
        }

        private static void Call(MonoBehaviour behaviour, string method)
        {
            MethodInfo found = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            found?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public enum KeyCode
    {
        Escape,
        Mouse0,
        Mouse1
    }

    public static class Input
    {
        public static Vector3 mousePosition
        {
            get { return Engine.mousePosition; }
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.keysDown.Contains(key);
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            Engine.quitCalled = true;
        }
    }

    public class Camera : Component
    {
        public int pixelWidth = 1920;
        public int pixelHeight = 1080;

        /// <summary>
        /// The first camera in the scene on an object tagged "MainCamera".
        /// </summary>
        public static Camera main
        {
            get { return Engine.scene.Find(o => o.tag == "MainCamera" && o.GetComponent<Camera>() != null)?.GetComponent<Camera>(); }
        }

        /// <summary>
        /// From pixels to fractions of the screen, 0 to 1.
        /// </summary>
        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z);
        }
    }

    /// <summary>
    /// Keeps each push as a velocity, as on a body of mass 1; nothing moves the body.
    /// </summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public void AddForce(Vector3 force)
        {
            velocity = velocity + force;
        }
    }

    /// <summary>
    /// Keeps whether it plays; no sound is heard.
    /// </summary>
    public class AudioSource : Component
    {
        public float volume = 1.0f;
        public bool isPlaying;
        private bool paused;

        public void Play()
        {
            isPlaying = true;
            paused = false;
        }

        public void Pause()
        {
            paused = isPlaying;
            isPlaying = false;
        }

        public void UnPause()
        {
            isPlaying = isPlaying || paused;
            paused = false;
        }

        public void Stop()
        {
            isPlaying = false;
            paused = false;
        }
    }

    public class AudioLowPassFilter : Component
    {
        public bool enabled = true;
    }

    public class TextMesh : Component
    {
        public string text = string.Empty;
    }
}
