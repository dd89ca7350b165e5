// Stand-in for the Unity engine: objects, components and transforms of the scene.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Takes effect at the end of the frame; a GameObject leaves with its children.</summary>
        public static void Destroy(Object obj)
        {
            if (obj != null)
                Engine.destroyed.Add(obj);
        }

        public static Object Instantiate(Object original) =>
            Instantiate(original, ((GameObject)original).transform.position, ((GameObject)original).transform.rotation);

        /// <summary>A copy in the scene: same name, tag and a field-for-field copy of each component.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject from = (GameObject)original;
            GameObject copy = new GameObject(from.name) { tag = from.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            // Only the object's own components are copied here, not its children, and a copied
            // field that refers to the original's parts still points at them; Unity clones the
            // whole hierarchy and redirects such references to the copy.
            foreach (Component c in from.components)
            {
                Component n = copy.AddComponent(c.GetType());
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (var f in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public |
                                                  System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                    {
                        object v = f.GetValue(c);
                        f.SetValue(n, v is Array a ? a.Clone() : v);
                    }
            }
            return copy;
        }

        public static void DontDestroyOnLoad(Object target) => ((target as GameObject) ?? ((Component)target).gameObject).keep = true;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();
        internal bool keep;

        /// <summary>A new object joins the scene at once, unless the host makes it a prefab.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        /// <summary>An engine type by name, such as "Halo".</summary>
        public Component AddComponent(string className) => AddComponent(typeof(Object).Assembly.GetType("UnityEngine." + className));

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);
        public Rigidbody rigidbody => (Rigidbody)GetComponent(typeof(Rigidbody));
        public Renderer renderer => (Renderer)GetComponent(typeof(Renderer));

        /// <summary>The most recently created live object with the tag.</summary>
        public static GameObject FindWithTag(string tag) => Engine.objects.LastOrDefault(o => o.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal bool started;

        public Transform transform => gameObject.transform;
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public Component GetComponent(string type) => gameObject.GetComponent(type);
        public Rigidbody rigidbody => gameObject.rigidbody;
        public Renderer renderer => this as Renderer ?? gameObject.renderer;
        public AudioSource audio => (AudioSource)GetComponent(typeof(AudioSource));
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour { }

    public class Halo : Behaviour { }

    /// <summary>World position and rotation; children move and turn with their parent.</summary>
    public class Transform : Component
    {
        Vector3 pos;
        Transform par;
        internal List<Transform> children = new List<Transform>();
        /// <summary>
        /// Setting rotation directly leaves the children where they are, and only Rotate turns
        /// them, whereas Unity's rotation setter carries the children along.
        /// </summary>
        public Quaternion rotation = Quaternion.identity;

        public Vector3 position
        {
            get => pos;
            set
            {
                Vector3 d = value - pos;
                pos = value;
                foreach (Transform c in children)
                    c.position += d;
            }
        }

        public Transform parent
        {
            get => par;
            set
            {
                par?.children.Remove(this);
                par = value;
                value?.children.Add(this);
            }
        }

        public int childCount => children.Count;
        public Transform GetChild(int i) => children[i];
        public Vector3 TransformDirection(Vector3 v) => rotation * v;

        /// <summary>Turns by Euler angles in local space, the children about this one.</summary>
        public void Rotate(float x, float y, float z)
        {
            Quaternion old = rotation;
            rotation = rotation * Quaternion.Euler(x, y, z);
            Quaternion d = rotation * Quaternion.Inverse(old);
            foreach (Transform c in children)
                c.Turn(d, pos);
        }

        void Turn(Quaternion d, Vector3 pivot)
        {
            pos = pivot + d * (pos - pivot);
            rotation = d * rotation;
            foreach (Transform c in children)
                c.Turn(d, pivot);
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    /// <summary>Nothing is drawn; the line is kept as values.</summary>
    public class LineRenderer : Renderer
    {
        public Vector3[] positions = new Vector3[0];
        public float startWidth, endWidth;

        public void SetVertexCount(int count) => Array.Resize(ref positions, count);
        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
        public void SetPosition(int index, Vector3 position) => positions[index] = position;
    }

    public class AudioClip : Object
    {
        public float length;

        public AudioClip(string name, float length) { this.name = name; this.length = length; }
    }

    /// <summary>No sound device: a clip counts as playing for its length in frames.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        int end = -1;

        public bool isPlaying => Engine.frameCount < end;
        public void Play() => end = Engine.frameCount + (int)(clip.length / Time.deltaTime);
        public void Stop() => end = -1;
        /// <summary>
        /// This plays nothing and leaves isPlaying unchanged, whereas Unity plays the clip.
        /// </summary>
        public void PlayOneShot(AudioClip clip) { }
    }
}
