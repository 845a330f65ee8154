/*
 * Tutorial prompts for the crate. Entering the trigger shows tuto_1. Picking up the crate hides
 * tuto_2 and t_pausa and shows t_lanzar, and breaking the crate hides t_lanzar.
 */
using UnityEngine;

public class tuto_caja : MonoBehaviour
{
    public GameObject tuto_1;
    public GameObject tuto_2;
    public recoger_caja caja;

    public GameObject t_lanzar;
    public GameObject t_pausa;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (caja.recoger)
        {
            tuto_2.SetActive(false);
            t_lanzar.SetActive(true);
            t_pausa.SetActive(false);
        }
        if (caja.destruir)
        {
            t_lanzar.SetActive(false);
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            tuto_1.SetActive(true);
        }
    }
    private void OnTriggerExit(Collider other)
    {
        // Any collider leaving hides tuto_1.
        tuto_1.SetActive(false);
    }
}
