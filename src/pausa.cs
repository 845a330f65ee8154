/*
 * Toggles a pause state with the P key. boton_pausa flips activado, shows or hides the pause menu
 * and tableros, turns the cinemachine camera off while paused, and calls player_.seguir_vivo.
 * While activado is true, tableros is kept at the camera's position and rotation every frame.
 * cerrar_pausa closes the menu from the UI.
 */
using UnityEngine;

public class pausa : MonoBehaviour
{
    public GameObject ui_pause; //menu normal
    public GameObject tableros; //salida de pantallas 
    public Transform camara; //posicion de la camara del player
    public GameObject cam_cinemachine; //camara principal 
    public player_Controller player_; 
    public bool activado;
    bool una_vez;
    private void Start() {
        ui_pause.SetActive(false);
        tableros.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown("p"))
        {
            una_vez =true;
        }
        // The key press is latched and handled in the same frame, so one press toggles once.
        if(una_vez)
        {
            boton_pausa();
            una_vez = false;
        }

        if(activado)
        {
            tableros.transform.position = camara.position;
            tableros.transform.rotation = camara.rotation;
        }
    }
    public void On_Pause(bool act)
    {
        if(act)
        {
            cam_cinemachine.SetActive(false);
            ui_pause.SetActive(true);
            tableros.SetActive(true);
        }
        if (!act)
        {
            cam_cinemachine.SetActive(true);
            ui_pause.SetActive(false);
            tableros.SetActive(false);
        }
    }
    public void cerrar_pausa()
    {
        ui_pause.SetActive(false);
        tableros.SetActive(false);
        activado=!activado;
        player_.seguir_vivo();
        cam_cinemachine.SetActive(true);
    }
    public void activation()
    {
        activado = !activado;
    }
    /// <summary>
    /// activado is flipped before On_Pause reads it, so the menu matches the new state.
    /// </summary>
    public void boton_pausa()
    {
        activation();
        On_Pause(activado);
        player_.seguir_vivo();
        cam_cinemachine.SetActive(!activado);
    }
}
