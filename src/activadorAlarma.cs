/*
 * Trigger zone that keeps carro's tramp_lista true while the player stands inside and clears it
 * when the player leaves.
 */
using UnityEngine;

public class activadorAlarma : MonoBehaviour
{
    public alarmaTrampa carro;

    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            carro.tramp_lista = true;
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            carro.tramp_lista = false;
        }
    }
}
