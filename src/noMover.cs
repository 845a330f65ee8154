/*
 * Tracks whether the player is rising. Every 0.1 s it samples the player's height; arriba turns
 * true above that sample and false below it, and equal height leaves it unchanged. comprobador
 * reads arriba to drop its platform flag. Entering any trigger clears comp.desplazar, and a
 * "Tranpolin" steps the player once toward a point 50 units above it.
 */
using UnityEngine;

public class noMover : MonoBehaviour
{
    public comprobador comp;
    public Vector3 plaAnterior;
    public GameObject plataforma;
    public GameObject player;
    private float anterioPosY;
    private float time;
    public bool arriba;

    private void OnTriggerEnter(Collider other)
    {
        comp.desplazar = false;

        if (other.gameObject.CompareTag("Tranpolin"))
        {
            plataforma = other.gameObject;
            plaAnterior = new Vector3(plataforma.transform.position.x, plataforma.transform.position.y + 50, plataforma.transform.position.z);

            if (comp.desplazar == false)
            {
                player.transform.position = Vector3.MoveTowards(player.transform.position,plaAnterior , 15 * Time.deltaTime);
            }
        }
    }

    private void Update()
    {
        time += Time.deltaTime;
        if(time >= 0.1f)
        {
            anterioPosY = player.transform.position.y;
            time = 0;
        }

        if (player.transform.position.y > anterioPosY) arriba = true;
        if (player.transform.position.y < anterioPosY) arriba = false;
    }
}
