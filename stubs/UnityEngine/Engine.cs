// A stand-in for the Unity engine, not the engine: objects, components, transforms, assets, input and the player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine {
    public class Object {
        public virtual string name { get; set; }

        /// <summary>
        /// Only null is false here, unlike Unity, which also gives false for a destroyed object.
        /// </summary>
        public static implicit operator bool(Object o) => o != null;

        // The first component of type T on an object that is active in the loaded scene.
        public static T FindObjectOfType<T>() where T : Object =>
            Player.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().FirstOrDefault();

        public override string ToString() => $"{name} ({GetType().FullName})";
    }

    public class GameObject : Object {
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public GameObject gameObject => this;

        // Joins the loaded scene.
        public GameObject(string name) {
            this.name = name;
            transform = AddComponent<Transform>();
            Player.objects.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // A Transform added, such as a RectTransform, takes the place of the plain one.
        public T AddComponent<T>() where T : Component, new() {
            var component = new T { gameObject = this };
            if (component is Transform t && transform != null) {
                components[components.IndexOf(transform)] = t;
                transform = t;
            }
            else components.Add(component);
            return component;
        }

        // An object of that name that is active in the hierarchy.
        public static GameObject Find(string name) => Player.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        // Itself first, then its active children.
        public T GetComponentInChildren<T>() where T : class {
            var found = GetComponent<T>();
            foreach (Transform child in transform)
                if (found == null && child.gameObject.activeSelf) found = child.GetComponentInChildren<T>();
            return found;
        }
    }

    public class Transform : Component, IEnumerable {
        readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        N.Matrix4x4 localToWorld => N.Matrix4x4.CreateScale(localScale) * N.Matrix4x4.CreateFromQuaternion(localRotation)
            * N.Matrix4x4.CreateTranslation(localPosition) * (parent?.localToWorld ?? N.Matrix4x4.Identity);

        public Vector3 position {
            get => localToWorld.Translation;
            set {
                N.Matrix4x4.Invert(parent?.localToWorld ?? N.Matrix4x4.Identity, out var toParent);
                localPosition = N.Vector3.Transform(value, toParent);
            }
        }

        public Quaternion rotation {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : N.Quaternion.Multiply(N.Quaternion.Inverse(parent.rotation), value);
        }

        public Vector3 up => N.Vector3.Transform(N.Vector3.UnitY, rotation);

        // Keeps the local values, as a scene file gives them.
        public void SetParent(Transform value) {
            // Unity's SetParent(parent) keeps the world position instead.
            parent?.children.Remove(this);
            parent = value;
            value?.children.Add(this);
        }

        public Transform GetChild(int index) => children[index];

        public IEnumerator GetEnumerator() => children.GetEnumerator();

        // Degrees, about its own axes.
        public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);

        public void Rotate(Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z);

        // Turns its forward, +z, to the point, with world up.
        public void LookAt(Vector3 worldPosition) =>
            rotation = N.Quaternion.CreateFromRotationMatrix(N.Matrix4x4.CreateWorld(N.Vector3.Zero, position - worldPosition, N.Vector3.UnitY));
    }

    public class RectTransform : Transform { }

    public class MonoBehaviour : Component {
        internal bool started;
    }

    public class Renderer : Component {
        public bool enabled = true;
    }

    public class MeshRenderer : Renderer {
        Material[] shared = new Material[0];

        /// <summary>
        /// Only the array is copied here, unlike Unity, which also clones each material and names
        /// the copy with " (Instance)".
        /// </summary>
        public Material[] materials { get => (Material[])shared.Clone(); set => shared = (Material[])value.Clone(); }
    }

    public class Material : Object { }

    public class Camera : Component { }

    /// <summary>
    /// Every file becomes a Material here, whatever it holds, unlike Unity, which loads the asset
    /// each file holds.
    /// </summary>
    public static class Resources {
        // Every file under Assets/Resources/<path>/, copied beside the program, as a Material named after it, in name order.
        public static Object[] LoadAll(string path) =>
            Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Assets", "Resources", path), "*", SearchOption.AllDirectories)
                .Select(Path.GetFileNameWithoutExtension).Order(StringComparer.Ordinal).Select(n => new Material { name = n }).ToArray();
    }

    public enum KeyCode { Backspace = 8, Return = 13, F1 = 282, F2 = 283 }

    // Each key, text and mouse move holds for the one frame in which it came.
    public static class Input {
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static float mouseX, mouseY;
        public static string inputString { get; internal set; } = "";
        public static bool anyKeyDown => keys.Count > 0 || inputString != "";

        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);

        public static float GetAxis(string axisName) => axisName == "Mouse X" ? mouseX : axisName == "Mouse Y" ? mouseY : 0;
    }

    public static class Time {
        /// <summary>
        /// Fixed here, unlike Unity, where it is the time the last frame took.
        /// </summary>
        public static float deltaTime => 0.02f;
    }

    public static class Debug {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application {
        public static void Quit() => Player.quit = true;
    }

    // The player loop, as Unity runs it, driven by example/: scenes by build index, frames, clicks, drags, keys and text.
    public static class Player {
        public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static bool quit;
        internal static int? sceneToLoad;

        // Loads a scene that was asked for, starts the scripts not yet started, updates them, then clears the input.
        public static void Frame() {
            if (sceneToLoad is int index) {
                sceneToLoad = null;
                objects.Clear();
                scenes.GetValueOrDefault(index)?.Invoke();
            }
            foreach (var script in Scripts())
                if (script.gameObject.activeInHierarchy && !script.started) {
                    script.started = true;
                    Call(script, "Start");
                }
            foreach (var script in Scripts())
                if (script.gameObject.activeInHierarchy) Call(script, "Update");
            Input.keys.Clear();
            Input.inputString = "";
            Input.mouseX = Input.mouseY = 0;
        }

        // Runs the Button's onClick of the active object of that name, or else OnMouseDown of its scripts; false when there is none.
        public static bool Click(string name) {
            // Unity sends OnMouseDown only to objects with a collider; here no collider is needed.
            var target = GameObject.Find(name);
            if (target?.GetComponent<UI.Button>() is UI.Button button) button.onClick.Invoke();
            else if (target) Send(target, "OnMouseDown");
            return target;
        }

        public static bool Drag(string name, float dx, float dy) {
            var target = GameObject.Find(name);
            if (target) {
                Input.mouseX = dx;
                Input.mouseY = dy;
                Send(target, "OnMouseDrag");
            }
            return target;
        }

        public static void Press(KeyCode key) => Input.keys.Add(key);

        public static void Type(string text) => Input.inputString = text;

        static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

        static void Send(GameObject target, string message) {
            foreach (var script in target.components.OfType<MonoBehaviour>().ToList()) Call(script, message);
        }

        static void Call(MonoBehaviour script, string method) =>
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, System.Type.EmptyTypes)?.Invoke(script, null);
    }
}
