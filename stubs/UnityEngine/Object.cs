// Stand-in for the Unity engine: objects, game objects, components and transforms.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        internal virtual bool dead => destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.dead;
            bool bNull = ReferenceEquals(b, null) || b.dead;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            return Engine.Copy(original, position, rotation, null);
        }

        /// <summary>The copy stands at the parent's position, as its child.</summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            // In Unity this overload keeps the original's position as a local offset under the
            // parent, so the copy lands at that offset and not at the parent's own position.
            return Engine.Copy(original, parent.position, original.transform.rotation, parent);
        }

        public static void Destroy(Object obj) => Destroy(obj, 0f);

        public static void Destroy(Object obj, float seconds) => Engine.DestroyLater(obj, seconds);

        /// <summary>
        /// Only a GameObject can be passed here: a component fails the cast and throws, whereas
        /// Unity accepts a component and keeps its whole object.
        /// </summary>
        public static void DontDestroyOnLoad(Object obj)
        {
            ((GameObject)obj).kept = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isPrefab;
        internal bool kept;
        bool active = true;

        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public bool activeSelf => active;

        internal bool activeInHierarchy
        {
            get
            {
                Transform parent = transform.parent;
                return active && !destroyed && (ReferenceEquals(parent, null) || parent.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            active = value;
            if (!value) Engine.StopInactiveCoroutines();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
                if (c is T found) return found;
            return null;
        }

        /// <summary>Active scene objects only.</summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag nobody defined gives an empty array here, whereas Unity throws for an
            // undefined tag.
            return Engine.objects.FindAll(o => o.tag == tag && !o.isPrefab && o.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag => gameObject.tag;

        internal override bool dead => gameObject.destroyed;

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        /// <summary>As Unity does, a null routine throws.</summary>
        public void StopCoroutine(IEnumerator routine) =>
            Engine.StopCoroutine(routine ?? throw new System.NullReferenceException("routine is null"));
    }

    public class Transform : Component
    {
        Vector3 worldPosition;
        Quaternion worldRotation = Quaternion.identity;
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        /// <summary>Moving a transform moves its children with it.</summary>
        public Vector3 position
        {
            get => worldPosition;
            set
            {
                Vector3 delta = value - worldPosition;
                worldPosition = value;
                foreach (Transform child in children) child.position += delta;
            }
        }

        /// <summary>
        /// Children are neither turned nor moved when this changes, whereas in Unity a parent's
        /// rotation carries its children round with it.
        /// </summary>
        public Quaternion rotation { get => worldRotation; set => worldRotation = value.normalized; }

        /// <summary>A child keeps its world position when parented.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                if (!ReferenceEquals(parentTransform, null)) parentTransform.children.Remove(this);
                parentTransform = value;
                if (!ReferenceEquals(value, null)) value.children.Add(this);
            }
        }

        internal List<Transform> childList => children;

        /// <summary>Moves in the object's own space.</summary>
        public void Translate(Vector3 translation) => position += rotation * translation;
    }
}
