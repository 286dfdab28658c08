// Stand-in for the Unity engine: only what the scripts, the stand-ins and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public static List<GameObject> scene = new List<GameObject>();
        public string name;
        public string tag;
        public bool activeSelf = true;
        public Transform transform;
        public List<Component> components = new List<Component>();

        public GameObject (string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public void SetActive (bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T> () where T : Component
        {
            return (T)components.Find(c => c is T);
        }

        public T AddComponent<T> () where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public static GameObject Find (string name)
        {
            return scene.Find(o => o.activeSelf && o.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag (string tag)
        {
            return scene.Where(o => o.activeSelf && o.tag == tag).ToArray();
        }

        public static GameObject FindGameObjectWithTag (string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T> () where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        List<Transform> children = new List<Transform>();

        public Transform GetChild (int index)
        {
            return children[index];
        }

        /// <summary>
        /// Unlike Unity, this only appends to the new parent's child list and does not remove the
        /// transform from an earlier parent's children.
        /// </summary>
        public void SetParent (Transform parent)
        {
            parent.children.Add(this);
        }

        public void Translate (Vector3 translation)
        {
            position.x += translation.x;
            position.y += translation.y;
            position.z += translation.z;
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public static Vector3 up = new Vector3 { y = 1 };

        public static Vector3 operator * (Vector3 a, float d)
        {
            return new Vector3 { x = a.x * d, y = a.y * d, z = a.z * d };
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        bool started;
        List<IEnumerator> routines = new List<IEnumerator>();

        public static void print (object message)
        {
            Console.WriteLine(message);
        }

        public void StartCoroutine (IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                routines.Add(routine);
            }
        }

        public void Invoke (string methodName, float time)
        {
            StartCoroutine(CallLater(methodName, time));
        }

        IEnumerator CallLater (string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            Call(methodName);
        }

        void Call (string methodName)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
        }

        internal void Frame ()
        {
            if (!started)
            {
                started = true;
                Call("Start");
            }
            // Coroutines resume here, before this behaviour's Update, whereas Unity resumes a
            // WaitForSeconds coroutine after all Update calls of the frame.
            foreach (IEnumerator routine in routines.ToArray())
            {
                if (!(routine.Current is WaitForSeconds wait && wait.until > Time.time) && !routine.MoveNext())
                {
                    routines.Remove(routine);
                }
            }
            Call("Update");
        }
    }

    public class WaitForSeconds
    {
        public float until;

        public WaitForSeconds (float seconds)
        {
            until = Time.time + seconds;
        }
    }

    public static class Time
    {
        public static float timeScale = 1, deltaTime, time;
        // A power of two, so that whole seconds of frames add up exactly.
        public const float frame = 1 / 64f;

        // Plays fixed frames of real time; scaled time runs at timeScale.
        public static void Run (float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / frame); i++)
            {
                deltaTime = frame * timeScale;
                time += deltaTime;
                foreach (MonoBehaviour behaviour in GameObject.scene.ToArray().SelectMany(o => o.components.ToArray()).OfType<MonoBehaviour>())
                {
                    if (behaviour.enabled && behaviour.gameObject.activeSelf)
                    {
                        behaviour.Frame();
                    }
                }
            }
        }
    }

    public class AsyncOperation
    {
    }

    public class AudioClip
    {
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;

        public void PlayOneShot (AudioClip clip)
        {
            isPlaying = true;
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Animator : Behaviour
    {
        public string state;

        public void Play (string stateName)
        {
            state = stateName;
        }
    }

    public static class Application
    {
        public static void LoadLevel (string name)
        {
            Console.WriteLine("Loading scene " + name);
            GameObject.scene.Clear();
        }

        /// <summary>
        /// Only prints the address, where Unity opens it.
        /// </summary>
        public static void OpenURL (string url)
        {
            Console.WriteLine("Opening " + url);
        }

        /// <summary>
        /// Only prints, where Unity closes the player.
        /// </summary>
        public static void Quit ()
        {
            Console.WriteLine("Quit");
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Unlike Unity, where this returns before the scene loads, the scene list is emptied at
        /// once and the returned operation holds no progress or completion state.
        /// </summary>
        public static AsyncOperation LoadSceneAsync (string sceneName)
        {
            Application.LoadLevel(sceneName);
            return new AsyncOperation();
        }
    }
}
