/*
 * Door trap. While the player stands in its trigger, each Jump press toggles trampaActivada. Every
 * frame the door moves toward final when active and back toward inicio otherwise, at speed units
 * per second.
 */
using UnityEngine;

public class puertaTrampa : MonoBehaviour
{
    public int speed = 10;
    public bool trampaLista;
    public bool trampaActivada;
    public GameObject puerta;
    public Transform inicio;
    public Transform final;
    private float jump;

    private void Update()
    {
        if (trampaLista)
        {
            if (Input.GetButtonDown("Jump"))
            {
                // Because this is a toggle, pressing Jump again mid-move reverses the door from
                // wherever it is.
                trampaActivada = !trampaActivada;
            }
        }
        if (trampaActivada)
        {
            puerta.transform.position = Vector3.MoveTowards(puerta.transform.position,final.position,speed * Time.deltaTime);
        }
        else if(!trampaActivada)
        {
            puerta.transform.position = Vector3.MoveTowards(puerta.transform.position, inicio.position, speed * Time.deltaTime);
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        
    }
    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            trampaLista = true;
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            trampaLista = false;
        }
    }
}
