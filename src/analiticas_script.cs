/*
 * Sends analytics once per scene load, in Awake. It reports game start, level start and level fail
 * for the active scene, a fixed gameOver payload and a zero position. It then sends custom events
 * with the chicken, death and broken-trampoline counters as they stand at that moment. Update only
 * logs the chicken count every frame.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;

public class analiticas_script : MonoBehaviour {
    Scene thisScene;
    AnalyticsResult result;

    /// <summary>
    /// All three references must be assigned before this object wakes, because Awake reads their
    /// counters directly.
    /// </summary>
    public contar_gallinas gallinas_recogidas;
    public muerte veces_muerto;
    public trampolinColl trampolin;

    void Awake()
    {
        AnalyticsEvent.GameStart();

        thisScene = SceneManager.GetActiveScene();

        AnalyticsEvent.LevelStart(thisScene.name, thisScene.buildIndex);
        Debug.Log(thisScene.name + " " + thisScene.buildIndex);

        AnalyticsEvent.LevelFail(thisScene.name, thisScene.buildIndex);
        Debug.Log(thisScene.name + " " + thisScene.buildIndex);

        Analytics.CustomEvent("gameOver", new Dictionary<string, object>
        {
            { "potions", 5 },
            { "coins", 3 }
        }
        );

        Analytics.CustomEvent("Player pos", new Vector3(0f, 0f, 0f));

        Analytics.CustomEvent("Gallinas recogidas", new Dictionary<string, object>
        {
            { "gallina ", gallinas_recogidas.num_gallinas }
        }
        );
        Debug.Log(gallinas_recogidas.num_gallinas + " ga reco");

        Analytics.CustomEvent("Cuantas veces a muerto", new Dictionary<string, object>
        {
            { "Player muerto", veces_muerto.contador_de_muertes }
        }
        );

        Analytics.CustomEvent("Cuantas trampolines rotos", new Dictionary<string, object>
        {
            { "trapolin roto", trampolin.contador }
        }
        );
    }

    void Update()
    {
        Debug.Log(gallinas_recogidas.num_gallinas + " ga recogidas");
    }
}
