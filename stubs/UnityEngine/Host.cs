/*
 * Plain stand-in for the Unity engine, not Unity itself: the host's part. Host runs frames (Awake,
 * Start, Update, agents, scene loads, destroys), takes the input and the build list; Time, Input,
 * Debug and SceneManager read what it keeps. Host is not Unity's: it is what the engine does
 * around the scripts, for the tests and the example to drive.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.AI;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objetos = new List<GameObject>();
        internal static readonly List<Object> porDestruir = new List<Object>();
        internal static readonly Dictionary<string, float> ejes = new Dictionary<string, float>();
        internal static readonly HashSet<string> bajados = new HashSet<string>();
        internal static readonly HashSet<string> subidos = new HashSet<string>();
        internal static string[] escenas = new string[0];
        internal static string escenaActiva;
        internal static string escenaPendiente;
        static readonly Dictionary<(Type, string), MethodInfo> metodos = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Starts anew with these scenes in the build list; the first one is active.</summary>
        public static void Reset(params string[] buildScenes)
        {
            foreach (GameObject go in objetos) go.destruido = true;
            objetos.Clear();
            porDestruir.Clear();
            ejes.Clear();
            bajados.Clear();
            subidos.Clear();
            escenas = buildScenes;
            escenaActiva = buildScenes.Length > 0 ? buildScenes[0] : "";
            escenaPendiente = null;
            Time.time = 0;
            Time.deltaTime = 0;
        }

        /// <summary>Sets an axis ("Horizontal", "Vertical", "Jump") until it is set again.</summary>
        public static void SetAxis(string axis, float value) { ejes[axis] = value; }

        /// <summary>A button or key that goes down in the next frame.</summary>
        public static void Press(string buttonOrKey) { bajados.Add(buttonOrKey); }

        /// <summary>A button that goes up in the next frame.</summary>
        public static void Release(string button) { subidos.Add(button); }

        /// <summary>Runs one frame of length deltaTime.</summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;

            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject go in objetos.ToArray())
                foreach (Component c in go.componentes.ToArray())
                    if (c is MonoBehaviour mb) scripts.Add(mb);

            foreach (MonoBehaviour s in scripts)
                if (Corre(s) && !s.despierto) { s.despierto = true; Llamar(s, "Awake", null); }
            foreach (MonoBehaviour s in scripts)
                if (Corre(s) && !s.iniciado) { s.iniciado = true; Llamar(s, "Start", null); }
            foreach (MonoBehaviour s in scripts)
                if (Corre(s)) Llamar(s, "Update", null);

            foreach (GameObject go in objetos.ToArray())
            {
                NavMeshAgent agente = go.GetComponent<NavMeshAgent>();
                if (agente != null && agente.enabled && go.activoEnJerarquia) agente.Mover(deltaTime);
            }

            if (escenaPendiente != null)
            {
                foreach (GameObject go in objetos.ToArray())
                    if (!Persistente(go)) Quitar(go);
                escenaActiva = escenaPendiente;
                escenaPendiente = null;
            }

            foreach (Object obj in porDestruir.ToArray())
            {
                if (obj is GameObject go) Quitar(go);
                else if (obj is Component c) { c.destruido = true; c.gameObject.componentes.Remove(c); }
                else obj.destruido = true;
            }
            porDestruir.Clear();
            bajados.Clear();
            subidos.Clear();
        }

        static bool Corre(MonoBehaviour s)
        {
            return s.Vivo && s.enabled && s.gameObject.activoEnJerarquia;
        }

        static bool Persistente(GameObject go)
        {
            return go.persistente || (go.transform.parent != null && Persistente(go.transform.parent.gameObject));
        }

        static void Quitar(GameObject go)
        {
            go.destruido = true;
            objetos.Remove(go);
            foreach (Transform hijo in go.transform.Hijos) Quitar(hijo.gameObject);
        }

        /// <summary>
        /// Calls a script's method by name, private ones too, with the value if it takes one. An
        /// exception is written to the error output and the caller goes on, as Unity does.
        /// </summary>
        internal static void Llamar(MonoBehaviour script, string metodo, object valor)
        {
            Type tipo = script.GetType();
            if (!metodos.TryGetValue((tipo, metodo), out MethodInfo info))
            {
                info = tipo.GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                metodos[(tipo, metodo)] = info;
            }
            if (info == null) return;
            try
            {
                info.Invoke(script, info.GetParameters().Length == 0 ? null : new object[] { valor });
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Input
    {
        public static float GetAxis(string axisName)
        {
            float valor;
            return Host.ejes.TryGetValue(axisName, out valor) ? valor : 0;
        }

        public static float GetAxisRaw(string axisName) { return GetAxis(axisName); }
        public static bool GetButtonDown(string buttonName) { return Host.bajados.Contains(buttonName); }
        public static bool GetButtonUp(string buttonName) { return Host.subidos.Contains(buttonName); }
        public static bool GetKeyDown(string name) { return Host.bajados.Contains(name); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>Applied at the end of the frame; scenes are not written, so none has content.</summary>
        public static void LoadScene(string sceneName) { Host.escenaPendiente = sceneName; }

        public static Scene GetActiveScene()
        {
            return new Scene { name = Host.escenaActiva, buildIndex = Array.IndexOf(Host.escenas, Host.escenaActiva) };
        }
    }
}
