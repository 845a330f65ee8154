/*
 * Shows t_P when the Player first enters this trigger. A later Jump press swaps it for
 * r_more_gallinas. Both hide once cont_gall.num_gallinas equals num_cambio.
 */
using UnityEngine;

public class tuto_jaula : MonoBehaviour
{
    public jaula_entrada sct_jaula;
    public GameObject t_P;
    public GameObject r_more_gallinas;
    public contar_gallinas cont_gall;
    public bool next;
    public bool firts_gall;
    private void Start()
    {
        t_P.SetActive(false);
        r_more_gallinas.SetActive(false);
    }

    void Update(){
        if (Input.GetButtonDown("Jump") && next)
        {
            next = true;
            r_more_gallinas.SetActive(true);
            t_P.SetActive(false);
        }
        // Checked after the Jump handling, so matching counts win if both occur in one frame.
        if(cont_gall.num_gallinas == cont_gall.num_cambio)
        {
            r_more_gallinas.SetActive(false);
            t_P.SetActive(false);
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player") && !next)
        {
            t_P.SetActive(true);
            next = true;
        }
    }
}
