/*
 * Plain stand-in for the Unity engine, not Unity itself: physics, animation and navigation as the
 * scripts in src/ call them, with no simulation. Bodies keep the velocity they are given, colliders
 * are found by distance, the Animator keeps its parameters, and an agent walks straight to its
 * destination.
 */
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode { Impulse }

    public enum RigidbodyConstraints { None, FreezePosition }

    public class Rigidbody : Component
    {
        const float masa = 1;

        public Vector3 velocity { get; set; }
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }
        public RigidbodyConstraints constraints { get; set; }

        /// <summary>An impulse changes the velocity by force over mass.</summary>
        public void AddForce(Vector3 force, ForceMode mode) { velocity = velocity + force / masa; }

        public void Sleep() { velocity = Vector3.zero; }
    }

    public class Collider : Component
    {
        public bool isTrigger { get; set; }
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider { }

    public class CapsuleCollider : Collider { }

    /// <summary>What the host hands to OnCollisionEnter: the other object's collider.</summary>
    public class Collision
    {
        public Collision(Collider collider) { this.collider = collider; }

        public Collider collider { get; private set; }
        public GameObject gameObject { get { return collider.gameObject; } }
    }

    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask) { return mask.value; }
    }

    public static class Physics
    {
        /// <summary>The enabled colliders of active objects whose position lies within radius.</summary>
        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            List<Collider> dentro = new List<Collider>();
            foreach (GameObject go in Host.objetos)
            {
                if (!go.activoEnJerarquia || Vector3.Distance(go.transform.position, position) > radius) continue;
                foreach (Component c in go.componentes)
                    if (c is Collider col && col.enabled) dentro.Add(col);
            }
            return dentro.ToArray();
        }

        /// <summary>Whether OverlapSphere finds a collider on a layer in the mask.</summary>
        public static bool CheckSphere(Vector3 position, float radius, int layerMask)
        {
            foreach (Collider col in OverlapSphere(position, radius))
                if ((layerMask & (1 << col.gameObject.layer)) != 0) return true;
            return false;
        }
    }

    /// <summary>
    /// Keeps its parameters; the controller asset that moves between states is not rebuilt, so
    /// the host calls the state behaviours itself and a trigger stays set.
    /// </summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> parametros = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) { parametros[name] = value; }
        public void SetTrigger(string name) { parametros[name] = true; }

        public bool GetBool(string name)
        {
            bool valor;
            return parametros.TryGetValue(name, out valor) && valor;
        }
    }

    public struct AnimatorStateInfo { }

    public class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }
}

namespace UnityEngine.AI
{
    /// <summary>No mesh and no obstacles: while enabled it walks straight to its destination.</summary>
    public class NavMeshAgent : Behaviour
    {
        Vector3 destino;
        bool tieneDestino;

        public float speed { get; set; } = 3.5f;
        public float angularSpeed { get; set; } = 120;

        public Vector3 destination
        {
            get { return tieneDestino ? destino : transform.position; }
            set { destino = value; tieneDestino = true; }
        }

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return true;
        }

        internal void Mover(float deltaTime)
        {
            if (tieneDestino) transform.position = Vector3.MoveTowards(transform.position, destino, speed * deltaTime);
        }
    }
}
