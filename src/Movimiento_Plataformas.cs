/*
 * Moving platform that moves toward final while ingreso is set and otherwise back toward inicial,
 * at speed units per second. This script clears ingreso when an object tagged tag_ leaves the
 * trigger and retorna is set; nothing here sets it true.
 */
using UnityEngine;

public class Movimiento_Plataformas : MonoBehaviour
{
    public GameObject plataforma;
    public Transform inicial;
    public Transform final;
    public string tag_;
    public float speed;
    public bool ingreso;
    public bool retorna;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (ingreso)
        {
            plataforma.transform.position = Vector3.MoveTowards(plataforma.transform.position, final.position, speed * Time.deltaTime);
        }
        else
        {
            plataforma.transform.position = Vector3.MoveTowards(plataforma.transform.position, inicial.position, speed * Time.deltaTime);
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.CompareTag(tag_))
        {
            if (retorna)
            {
                ingreso = false;
            }
        }
    }
}
