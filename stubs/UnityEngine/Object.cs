/*
 * Plain stand-in for the Unity engine, not Unity itself: the object model that the scripts in
 * src/ use (objects, components, transforms, attributes), written from what those scripts call.
 * Every object lives in the host's list (Host.cs); a destroyed object compares equal to null.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destruido;
        string nombre;

        public virtual string name { get { return nombre; } set { nombre = value; } }

        internal virtual bool Vivo { get { return !destruido; } }

        public static void Destroy(Object obj)
        {
            if (obj != null) Host.porDestruir.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.persistente = true;
        }

        /// <summary>Copies the object and its components, placed at the given pose.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copia = new GameObject(original.name + "(Clone)");
            copia.tag = original.tag;
            copia.layer = original.layer;
            copia.SetActive(original.activeSelf);
            copia.transform.position = position;
            copia.transform.rotation = rotation;
            // Only this object is copied: its children are not, and each component is a shallow
            // member-wise copy. Unity clones the whole hierarchy and, for an active copy, runs
            // Awake during Instantiate; here the cleared flags delay Awake and Start to the next
            // Host.Frame.
            foreach (Component c in original.componentes)
            {
                if (c is Transform) continue;
                Component nuevo = (Component)c.MemberwiseClone();
                nuevo.gameObject = copia;
                if (nuevo is MonoBehaviour mb) { mb.despierto = false; mb.iniciado = false; }
                copia.componentes.Add(nuevo);
            }
            return copia;
        }

        public static bool operator ==(Object a, Object b)
        {
            if ((object)a == null) return (object)b == null || !b.Vivo;
            if ((object)b == null) return !a.Vivo;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object obj) { return obj != null; }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> componentes = new List<Component>();
        internal bool persistente;
        bool activo = true;

        public string tag = "Untagged";
        public int layer;
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objetos.Add(this);
        }

        public bool activeSelf { get { return activo; } }

        internal bool activoEnJerarquia
        {
            get { return activo && (transform.parent == null || transform.parent.gameObject.activoEnJerarquia); }
        }

        public void SetActive(bool value) { activo = value; }

        public T GetComponent<T>()
        {
            foreach (Component c in componentes)
                if (c is T encontrado) return encontrado;
            return default(T);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Unity runs Awake inside AddComponent on an active object; here Awake waits for the
            // next Host.Frame, and SetActive never triggers OnEnable or OnDisable.
            T c = new T();
            c.gameObject = this;
            componentes.Add(c);
            return c;
        }

        public bool CompareTag(string tag) { return this.tag == tag; }

        /// <summary>
        /// Calls the named method on every script of the object, private ones too; this is how the
        /// host delivers OnTriggerEnter/Stay/Exit and OnCollisionEnter. Inactive objects get none.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            if (!activoEnJerarquia) return;
            // A method that no script has is skipped silently, whereas Unity's default
            // RequireReceiver option logs an error.
            foreach (Component c in componentes.ToArray())
                if (c is MonoBehaviour script) Host.Llamar(script, methodName, value);
        }

        /// <summary>An active object by name, or null.</summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Host.objetos)
                if (go.name == name && go.activoEnJerarquia) return go;
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        internal override bool Vivo { get { return !destruido && gameObject.Vivo; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public bool CompareTag(string tag) { return gameObject.CompareTag(tag); }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool despierto;
        internal bool iniciado;
    }

    public class ScriptableObject : Object
    {
    }

    /// <summary>
    /// World poses only: a child does not follow its parent, so local and world rotation are one.
    /// parent is how the host builds a hierarchy (Find looks among the direct children).
    /// </summary>
    public class Transform : Component
    {
        Transform padre;
        readonly List<Transform> hijos = new List<Transform>();

        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Quaternion localRotation { get { return rotation; } set { rotation = value; } }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

        public Transform parent
        {
            get { return padre; }
            set
            {
                if (padre != null) padre.hijos.Remove(this);
                padre = value;
                if (value != null) value.hijos.Add(this);
            }
        }

        public Vector3 InverseTransformPoint(Vector3 position)
        {
            return rotation.Inversa() * (position - this.position);
        }

        public Transform Find(string n)
        {
            // This matches only a direct child's exact name; Unity's Transform.Find also accepts a
            // slash-separated path to deeper children.
            foreach (Transform hijo in hijos)
                if (hijo.name == n) return hijo;
            return null;
        }

        internal IEnumerable<Transform> Hijos { get { return hijos; } }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

    [AttributeUsage(AttributeTargets.Field)]
    public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class SpaceAttribute : Attribute { public SpaceAttribute(float height) { } }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }
}
