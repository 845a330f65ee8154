/*
 * Keeps a single persistent music controller across scene loads. The first instance stops its
 * AudioSource, survives loads and starts the music three seconds later; any later copies destroy
 * themselves. Each frame it records the previous scene name and stops the music once in the
 * "Video" scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameController : MonoBehaviour
{
    public static GameController GamCont;
    public AudioSource musica;
    float time;
    bool tiempo = true;
    bool reproducir;

    string esce_vid = "Video";
    string esce_ui = "UI";

    [Header("escena anterior")]
    public string nombre_ant_escene;
    public string nombre_actual;

    void Awake()
    {
        nombre_actual = SceneManager.GetActiveScene().name;

        if (GamCont == null)
        {
            musica.Stop();
            tiempo = true;
            GamCont = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (GamCont != this)
        {
            Destroy(gameObject);
        }
    }

    void Update()
    {
        // Comparing scene names works here because this object outlives scene changes.
        if (nombre_actual != SceneManager.GetActiveScene().name)
        {
            nombre_ant_escene = nombre_actual;
            nombre_actual = SceneManager.GetActiveScene().name;
        }


        if(tiempo)
        {
            time += Time.deltaTime;

            if(time >= 3)
            {
                musica.Play();
                tiempo = false;
            }
        }

        if (SceneManager.GetActiveScene().name == esce_vid && reproducir == false)
        {
            musica.Stop();
            reproducir = true;
        }
        else if(SceneManager.GetActiveScene().buildIndex != 0)
        {
            // After the Video stop, silence holds only while the active scene has build index 0 or
            // 1; for example, moving on to index 2 plays the music again.
            if (SceneManager.GetActiveScene().buildIndex != 1 && reproducir)
            {
                musica.Play();
                reproducir = false;
            }
        }
    }
}
