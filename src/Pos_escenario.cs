/*
 * While a Player stays inside the trigger, every physics step writes numero into the scenery's
 * pos_num, which MovimientoEscenario then eases toward.
 */
using UnityEngine;

public class Pos_escenario : MonoBehaviour
{
    public MovimientoEscenario escenario;
    public int velocidad_mov = 2;
    public bool girar;

    public int numero;

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerStay(Collider other)
    {
        if(other.gameObject.CompareTag("Player"))
        {
            girar = true;
            escenario.pos_num = numero;
        }
    }
}
