/*
 * Uses a full-screen Image as a curtain. At scene start it fades to clear and then hides. After
 * cambio_activado, it shows the image, fades it toward black and loads the named scene once it is
 * nearly opaque.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class fade : MonoBehaviour
{
    public Image textura;
    public float fadeSpeed = 1.8f;
    public bool sceneStarting = true;

    bool cambiar;
    public string nombre_escena;

    void Update()
    {
        if (sceneStarting)
            StartScene();

        if (cambiar)
            EndScene_load(nombre_escena);
    }

    /// <summary>
    /// Lerp moves a fixed share of the remaining gap each frame, so the colour never exactly
    /// reaches its target; the callers stop at alpha thresholds instead.
    /// </summary>
    public void FadeToClear()
    {
        // Lerp the colour of the image between itself and transparent
        textura.color = Color.Lerp(textura.color, Color.clear, fadeSpeed * Time.deltaTime);
    }

    public void FadeToBlack()
    {
        // Lerp the colour of the image between itself and black
        textura.color = Color.Lerp(textura.color, Color.black, fadeSpeed * Time.deltaTime);
    }

    public void StartScene()
    {
        FadeToClear();

        // At 60 fps each frame removes 3% of the remaining alpha, so going from opaque to 0.15
        // takes about 62 frames, roughly one second.
        if (textura.color.a <= 0.15f)
        {
            textura.color = Color.clear;
            textura.enabled = false;
            sceneStarting = false;
        }
    }

    public void EndScene_load(string level_up)
    {
        textura.enabled = true;

        FadeToBlack();

        if (textura.color.a >= 0.95f)
        {
            SceneManager.LoadScene(level_up);
        }
    }

    public void cambio_activado(string nombre_de_escena)
    {
        nombre_escena = nombre_de_escena;
        cambiar = true;
    }
}
