/*
 * Steps the player through tutorial prompts. The box prompt appears once tuto_control counts past
 * 4. After the box is destroyed, the hen prompt shows, and the pause prompt shows until P is
 * pressed. Collecting the hen swaps in the cage prompt.
 */
using UnityEngine;

public class tuto_master : MonoBehaviour
{
    public tuto_control t_player;

    //variables de la caja del tutorial
    public GameObject t_caja;
    public recoger_caja r_caja;

    public GameObject t_pausa;
    public GameObject t_lanzar;

    public GameObject t_gallina;
    public item_gallina sct_gallina;

    public GameObject t_jaula;

    public contar_gallinas cont_gall;

    bool ya_p;
    // Start is called before the first frame update
    void Start()
    {
        t_caja.SetActive(false);
        t_gallina.SetActive(false);
        t_jaula.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if(t_caja!= null && r_caja!= null)
        {
            if(t_player .contador > 4)
            {
                t_caja.SetActive(true);
            }
            if(r_caja.destruir && !sct_gallina.recoger)
            {
                t_gallina.SetActive(true);
            }
            // ya_p becomes true on the first P press and never resets, so the pause prompt stops
            // being re-shown.
            if(!ya_p && r_caja.destruir)
            {
                t_pausa.SetActive(true);
            }
        }

        if(sct_gallina.recoger)
        {
            t_gallina.SetActive(false);
            t_jaula.SetActive(true);
            if(!ya_p){ t_pausa.SetActive(false); }
        }

        // If the hen is neither held nor in the cage after the box is gone, the hen prompt
        // returns.
        if (!sct_gallina.recoger && !sct_gallina.entrar_jaula && r_caja.destruir)
        {
            t_jaula.SetActive(false);
            t_gallina.SetActive(true);
        }

        if(Input.GetKeyDown("p"))
        {
            ya_p = true;
        }
        
        // Deactivating this object stops its Update, so the prompts freeze once the counts match.
        if(cont_gall.num_gallinas == cont_gall.num_cambio)
        {
            gameObject.SetActive(false);
        }
    }
}
