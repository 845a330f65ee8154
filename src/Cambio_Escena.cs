/*
 * Loads a scene by name on the frame after cambiar_Escena stores the name and raises the flag,
 * with no fade in between.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Cambio_Escena : MonoBehaviour
{
    bool cambiar;
    string nombre;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(cambiar)
        {
            SceneManager.LoadScene(nombre);
        }


    }

    public void cambiar_Escena(string nombre_escena)
    {
        nombre = nombre_escena;
        cambiar = true;
    }
}
