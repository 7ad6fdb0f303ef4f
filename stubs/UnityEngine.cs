// Stand-in for the Unity engine: a plain version of the classes that the scripts in src/ and the
// start in example/ call. The engine itself (renderer, physics, scenes, input devices) is not rebuilt.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        // The object leaves the scene; destroying one twice does nothing more.
        public static void Destroy(Object obj)
        {
            // Unity destroys at the end of the current frame and, given a component, removes just
            // that component. This stub takes a GameObject out of the scene list at once. Any
            // other object passes null to Remove, so nothing happens.
            GameObject.all.Remove(obj as GameObject);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public override string name
        {
            get { return gameObject.name; }
        }

        public string tag
        {
            get { return gameObject.tag; }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class GameObject : Object
    {
        // The objects of the loaded scene.
        public static List<GameObject> all = new List<GameObject>();
        public string tag = "Untagged";
        public GameObject parent;
        public Vector3 position;
        public bool activeSelf = true;
        private List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
        }

        public bool active
        {
            get { return activeSelf; }
            set { SetActive(value); }
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && all.Contains(this) && (parent == null || parent.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public void SetActiveRecursively(bool state)
        {
            foreach (GameObject o in all)
            {
                for (GameObject p = o; p != null; p = p.parent)
                {
                    if (p == this)
                        o.SetActive(state);
                }
            }
        }

        public static GameObject Find(string name)
        {
            return all.Find(o => o.name == name && o.activeInHierarchy);
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(c => c is T);
        }

        public Component[] GetComponents()
        {
            return components.ToArray();
        }

        // Calls the method of that name on each script of this object, with the value where it takes one.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in components.ToArray())
            {
                // Only public methods are found here, and a component without the method is
                // skipped silently. Unity's SendMessage also reaches non-public methods and by
                // default logs an error when nothing receives the message.
                MethodInfo m = c is MonoBehaviour ? c.GetType().GetMethod(methodName) : null;
                if (m != null)
                    m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { value });
            }
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float this[int i]
        {
            // Any index other than 0 or 1 gives z here, where Unity throws for an index outside 0
            // to 2.
            get { return i == 0 ? x : i == 1 ? y : z; }
        }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public class Collider : Component
    {
    }

    // An axis-aligned box of the given size around its object's position.
    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(10, 10, 10);
    }

    public class Collider2D : Behaviour
    {
    }

    public static class Physics
    {
        // The nearest active box collider that the ray passes through within maxDistance.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            foreach (GameObject o in GameObject.all)
            {
                BoxCollider box = o.GetComponent<BoxCollider>();
                if (box == null || !o.activeInHierarchy)
                    continue;
                float enter = 0, exit = maxDistance;
                for (int i = 0; i < 3; i++)
                {
                    float min = o.position[i] - box.size[i] / 2, max = o.position[i] + box.size[i] / 2;
                    float d = ray.direction[i], start = ray.origin[i];
                    if (d == 0)
                    {
                        if (start < min || start > max)
                            exit = -1;
                        continue;
                    }
                    enter = Math.Max(enter, Math.Min((min - start) / d, (max - start) / d));
                    exit = Math.Min(exit, Math.Max((min - start) / d, (max - start) / d));
                }
                if (enter <= exit)
                {
                    hitInfo.collider = box;
                    maxDistance = enter;
                }
            }
            return hitInfo.collider != null;
        }
    }

    // An orthographic camera looking along z, one unit to a screen pixel.
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (GameObject o in GameObject.all)
                {
                    Camera c = o.GetComponent<Camera>();
                    if (c != null && c.enabled && o.tag == "MainCamera" && o.activeInHierarchy)
                        return c;
                }
                return null;
            }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 at = gameObject.position;
            return new Ray(new Vector3(at.x + position.x, at.y + position.y, at.z), new Vector3(0, 0, 1));
        }
    }

    public static class Input
    {
        // Set by the start for the frame of a click.
        public static Vector3 mousePosition;
        public static bool leftButtonUp;

        public static bool GetMouseButtonUp(int button)
        {
            // Only the left button, 0, ever reports as released here, while Unity reports
            // whichever button was released.
            return button == 0 && leftButtonUp;
        }
    }

    // Saved values, one key=value a line in PlayerPrefs.txt in the working directory.
    public static class PlayerPrefs
    {
        private const string path = "PlayerPrefs.txt";

        private static Dictionary<string, int> Load()
        {
            Dictionary<string, int> saved = new Dictionary<string, int>();
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    int i = line.IndexOf('=');
                    saved[line.Substring(0, i)] = int.Parse(line.Substring(i + 1));
                }
            }
            return saved;
        }

        public static int GetInt(string key)
        {
            int value;
            Load().TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> saved = Load();
            saved[key] = value;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, int> p in saved)
                lines.Add(p.Key + "=" + p.Value);
            File.WriteAllLines(path, lines);
        }
    }

    public class Canvas : Behaviour
    {
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class Sprite : Object
    {
    }

    public class GUISkin : Object
    {
    }

    public static class GUI
    {
        public static GUISkin skin;
    }

    public static class GUILayout
    {
        public static void Label(string text)
        {
            // This stub writes the text to the console, where Unity draws a label in the on-screen
            // GUI.
            Console.WriteLine(text);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        // Read by the start after the current frame.
        public static string levelToLoad;
        public static bool quitRequested;

        public static void LoadLevel(string name)
        {
            levelToLoad = name;
        }

        public static void Quit()
        {
            quitRequested = true;
        }
    }
}
