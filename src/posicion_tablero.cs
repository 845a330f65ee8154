/*
 * A menu board that starts parked far above the scene and appears at pos_inicio after ten seconds,
 * or when cambio_num is called. After that it eases to pos_inicio for num_pos 0, or to pos_final
 * for num_pos 1 with Cinemachine disabled.
 */
using UnityEngine;

public class posicion_tablero : MonoBehaviour
{
    public GameObject cam_cinemachine;
    public GameObject canvas;

    public Transform tablero;

    public Transform pos_inicio;
    public Transform pos_final;

    public int num_pos;

    public float velocidad;

    float time;
    public bool activar;

    // Start is called before the first frame update
    void Start()
    {
        tablero.position = new Vector3(0, 24000, 0);
    }

    // Update is called once per frame
    void Update()
    {
        // Until activar is set, num_pos is forced to 3, which no case handles, so the board stays
        // parked while the ten-second timer runs.
        if(activar == false)
        {
            num_pos = 3;
            time += Time.deltaTime;
        }

        if(time >= 10)
        {
            tablero.position = pos_inicio.position;
            num_pos = 0;
            time = 0;
            activar = true;
        }

        switch (num_pos)       
        {
            case 0: //base

             tablero.position = Vector3.Lerp(tablero.position, pos_inicio.position, velocidad * Time.deltaTime);

            break;

            case 1: //capitulo

            cam_cinemachine.SetActive(false);
            tablero.position = Vector3.Lerp(tablero.position, pos_final.position, velocidad * Time.deltaTime);

            break;
           
        }
    }

    public void cambio_num(int new_num)
    {
        activar = true;
        num_pos = new_num;
    }
}
