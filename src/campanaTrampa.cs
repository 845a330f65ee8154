/*
 * Bell trap. While the player is in its trigger, Jump turns on gravity for rg so it drops, and a
 * timer then runs for 10 seconds.
 */
using UnityEngine;

public class campanaTrampa : MonoBehaviour
{
    public bool trampaLista;
    public bool trampaActivada;
    public Rigidbody rg;
    public float time;
    public bool tiempoActivo;

    // Update is called once per frame
    void Update()
    {
        if (trampaLista)
        {
            if (Input.GetButtonDown("Jump"))
            {
                rg.useGravity = true;
                tiempoActivo = true;
            }
        }

        if (tiempoActivo)
        {
            time += Time.deltaTime;

            // At 10 seconds only tiempoActivo and time are reset; gravity stays on.
            if (time >= 10)
            {
                tiempoActivo = false;
                time = 0;
            }
        }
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
        // Any collider leaving clears trampaLista, not only the player.
        trampaLista = false;
    }
}
