/*
 * Tracks collected chickens against the target num_cambio, and the text shows how many remain.
 * When the target is reached, it disables the Cinemachine object, shows the board and buttons, and
 * eases the board toward pos_final each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class contar_gallinas : MonoBehaviour
{
    public fade cortina;
    public int num_gallinas;
    public int num_antes;
    public int num_cambio;
    public string next_scene;

    [Header("tablero del menu")]
    public Transform tablero;
    public Transform pos_inicio;
    public Transform pos_final;

    public GameObject botones;

    [Header("numero de gallinas")]
    public Text num_ui;

    public int num_resta;

    [Header("apagar tableros")]
    public GameObject tab_1;
    public GameObject cam_cinemachine;

    void Start()
    {
        tablero.position = pos_inicio.position;
        botones.SetActive(false);
        num_ui.text = num_cambio.ToString();
        tab_1.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

        // Recomputes only when the count has changed; for example, num_cambio 5 and num_gallinas 3
        // show "2".
        if(num_gallinas != num_antes)
        {
            num_antes = num_gallinas;

            num_resta = num_cambio - num_antes;

            num_ui.text = num_resta.ToString();
        }

        // This is an exact equality test, so the board slides only while the count equals
        // num_cambio exactly.
        if(num_gallinas == num_cambio)
        {
            cam_cinemachine.SetActive(false);
            tab_1.SetActive(true);
            tablero.position = Vector3.Lerp(tablero.position, pos_final.position, 10*Time.deltaTime);
            botones.SetActive(true);
        }
    }

    public void cambiar_escenario()
    {
        cortina.cambio_activado(next_scene);
    }
}
