/*
 * When the player enters this trigger, the next frame sets Salto's numero_giro to this zone's
 * num_rotar, which picks its axis mapping.
 */
using UnityEngine;

public class rotarPlayer : MonoBehaviour
{
    public Salto player;
    public int num_rotar;
    bool rotar;

    private void Update()
    {
        if (rotar)
        {
            player.numero_giro = num_rotar;
            rotar = false;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            rotar = true;
        }
    }
}
