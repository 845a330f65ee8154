/*
 * Destroys the caja_total object when destruir is called.
 */
using UnityEngine;

public class tablas_script : MonoBehaviour
{
    public GameObject caja_total;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void destruir()
    {
        Destroy(caja_total);
    }
}
