/*
 * When the player enters this trigger, the next Update sets the Salto speed to 0 once and then
 * clears the flag, so the stop happens once per entry.
 */
using UnityEngine;

public class entraTrampolin : MonoBehaviour
{
    public Salto player;
    public bool entro;
    private void Update()
    {
        if (entro)
        {
            player.speed = 0;
            entro = false;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            entro = true;
        }

        if (other.gameObject.CompareTag("Enemy"))
        {

        }
    }
    private void OnCollisionEnter(Collision collision)
    {
        
    }
}
