// Stand-in for Unity's engine: not the engine, only the members that the game's scripts call,
// and the few that Unity's own part (the example program, the tests) needs to build a scene and drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class GameObject
    {
        private List<Component> components = new List<Component>();
        private bool active = true;
        /// <summary>
        /// Any string is taken. Unity throws when the tag is not defined in the project.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform;

        public GameObject()
        {
            transform = AddComponent<Transform>();
        }
        public bool activeSelf
        {
            get { return active; }
        }
        public void SetActive(bool value)
        {
            active = value;
        }
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }
        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }
        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }
        // Calls the method of that name, private ones too, on every behaviour of the object.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>())
            {
                // Unity logs an error by default when no behaviour has the method; this stub skips
                // the call without a word.
                MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                {
                    method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new object[] { value });
                }
            }
        }
    }

    public class Component
    {
        public GameObject gameObject;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        // No parents here, so the local rotation is the rotation.
        public Quaternion localRotation
        {
            get { return rotation; }
            set { rotation = value; }
        }
    }

    public class Collider : Component
    {
    }

    public class MonoBehaviour : Component
    {
        // Runs the routine through, waiting out each WaitForSeconds.
        public void StartCoroutine(IEnumerator routine)
        {
            // Runs to the end before returning and sleeps even at time scale 0. In Unity,
            // WaitForSeconds uses scaled time, so at scale 0 it never resumes.
            while (routine.MoveNext())
            {
                WaitForSeconds wait = routine.Current as WaitForSeconds;
                if (wait != null)
                {
                    Thread.Sleep((int)(wait.seconds * 1000));
                }
            }
        }
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AudioSource : Component
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }
        public void Stop()
        {
            isPlaying = false;
        }
    }

    // A blank placeholder: only its name.
    public class Sprite
    {
        public string name;

        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27
    }

    public static class Input
    {
        // Unity's part sets the key that is down in this frame.
        public static KeyCode keyDown;

        public static bool GetKeyDown(KeyCode key)
        {
            return key == keyDown;
        }
    }

    public static class Application
    {
        public static bool isQuit;
        public static string openedURL;

        public static int loadedLevel
        {
            get { return SceneManager.loadedScene; }
        }
        public static void Quit()
        {
            isQuit = true;
        }
        public static void OpenURL(string url)
        {
            openedURL = url;
        }
        public static void LoadLevel(string name)
        {
            LoadLevel(Array.IndexOf(SceneManager.scenes, name));
        }
        public static void LoadLevel(int index)
        {
            SceneManager.sceneToLoad = index;
        }
    }

    // Kept in PlayerPrefs.txt in the working folder, key=value a line.
    public static class PlayerPrefs
    {
        private const string path = "PlayerPrefs.txt";
        private static Dictionary<string, int> values = File.Exists(path)
            ? File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
            : new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }
        public static void Save()
        {
            File.WriteAllLines(path, values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.SceneManagement
{
    // The build's scene list, the scene that is loaded, and the one that the game asked for (-1: none);
    // Unity's part loads that one at the end of the frame.
    public static class SceneManager
    {
        public static string[] scenes = { "MainScreen", "LevelScreen", "PlayScreen" };
        public static int loadedScene;
        public static int sceneToLoad = -1;
    }
}
