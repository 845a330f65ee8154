/*
 * Hides the trampoline prompt whenever a Player-tagged object collides with this one.
 */
using UnityEngine;

public class tuto_trampo : MonoBehaviour
{
    
    public GameObject tuto_trampolin;
    void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject.CompareTag("Player"))
        {
            tuto_trampolin.SetActive(false);
        }
    }
}
