/*
 * Plain stand-in for the Unity engine, not Unity itself: sound, screen, UI and analytics as the
 * scripts in src/ call them. Nothing is played or drawn: each keeps the state it is given, and
 * the analytics events are written to the output instead of being sent to a service.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// Nothing plays, so isPlaying stays true until Stop is called; in Unity it turns false by
        /// itself when the clip ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, float> valores = new Dictionary<string, float>();

        public Color color { get; set; } = Color.white;

        public void SetFloat(string name, float value) { valores[name] = value; }

        public float GetFloat(string name)
        {
            float valor;
            return valores.TryGetValue(name, out valor) ? valor : 0;
        }
    }

    public class MeshRenderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class Camera : Behaviour
    {
        /// <summary>The first enabled camera on an active object tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Host.objetos)
                {
                    Camera cam = go.GetComponent<Camera>();
                    if (cam != null && cam.enabled && go.activoEnJerarquia && go.CompareTag("MainCamera")) return cam;
                }
                return null;
            }
        }
    }

    public class Texture2D : Object { }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> valores = new Dictionary<string, float>();

        public bool SetFloat(string name, float value)
        {
            valores[name] = value;
            // This always returns true and stores any name, whereas Unity's AudioMixer.SetFloat
            // returns false for a parameter that is not exposed.
            return true;
        }

        public bool GetFloat(string name, out float value) { return valores.TryGetValue(name, out value); }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Image : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }
}

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult { Ok }

    public static class AnalyticsEvent
    {
        public static AnalyticsResult GameStart() { return Analytics.Enviar("gameStart", ""); }
        public static AnalyticsResult LevelStart(string levelName, int levelIndex) { return Analytics.Enviar("levelStart", levelName + " " + levelIndex); }
        public static AnalyticsResult LevelFail(string levelName, int levelIndex) { return Analytics.Enviar("levelFail", levelName + " " + levelIndex); }
    }

    public static class Analytics
    {
        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            List<string> pares = new List<string>();
            foreach (KeyValuePair<string, object> par in eventData) pares.Add(par.Key + "=" + par.Value);
            return Enviar(customEventName, string.Join(", ", pares));
        }

        public static AnalyticsResult CustomEvent(string customEventName, Vector3 position)
        {
            return Enviar(customEventName, "(" + position.x + ", " + position.y + ", " + position.z + ")");
        }

        internal static AnalyticsResult Enviar(string evento, string datos)
        {
            Console.WriteLine("Analytics: " + evento + " " + datos);
            return AnalyticsResult.Ok;
        }
    }
}
