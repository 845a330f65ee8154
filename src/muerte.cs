/*
 * Combines a respawn trigger with a death timer. A Player entering the trigger is moved back to
 * inicio on the next Update, with scry.rg.Sleep called, scry.speed set to 300 and the death count
 * raised. Separately, four seconds after scry.morir is seen, fade loads the "Muerte" scene.
 */
using UnityEngine;

public class muerte : MonoBehaviour
{
    public Transform player;
    public player_Controller scry;
    public Transform inicio;
    public bool revivir;

    public fade fade_out;
    public float time;

    bool contar;

    public int contador_de_muertes;

    // Update is called once per frame
    void Update()
    {
        if(revivir)
        {
            player.position = inicio.position;
            scry.rg.Sleep();
            scry.speed = 300;
            contador_de_muertes++;
            revivir = false;
        }

        if(contar)
        {
            time += Time.deltaTime;
            if(time >= 4)
            {
                fade_out.cambio_activado("Muerte");
                time = 0;
                contar = false;
            }
        }

        if(scry.morir)
        {
            contar = true;
        }
           
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.CompareTag("Player"))
        {
            revivir = true;
        }
    }
}
