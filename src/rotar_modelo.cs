/*
 * Relays player_Controller's flags to the model's Animator. Each set flag fires its trigger once
 * and is then cleared, and the death flag also clears vivo to stop movement.
 */
using UnityEngine;

public class rotar_modelo : MonoBehaviour
{
    public player_Controller player;

    public int tiempo_movimiento;

    public Animator anim;
    private float Horizontal;
    private float Vertical;
    // Update is called once per frame
    void Update()
    {
        if (player.gallina_up)
        {
            anim.SetTrigger("recoger_item");
            player.gallina_up = false;
        }

        if (player.salto_animacion)
        {
            anim.SetTrigger("saltar");
            player.salto_animacion = false;
        }

        if (player.morir)
        {
            anim.SetTrigger("morir");
            player.vivo = false;
            player.morir = false;
        }
    }
}
