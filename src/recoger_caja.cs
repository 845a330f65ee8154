/*
 * A crate the player can pick up and throw. Entering its trigger arms preparar, shows the arrow
 * and sets the material's "_cambiar" to 1. Jump then sets recoger, which eases the crate toward
 * player_trans as a gravity-free trigger. A second Jump switches to lanzar and eases it toward
 * player_lan. If it hits a "caja romper" trigger while thrown, the mesh is hidden and anim is
 * activated.
 */
using UnityEngine;

public class recoger_caja : MonoBehaviour
{
    public GameObject flecha;
    public Material caja_sh;
    public GameObject anim;
    public GameObject total_caja;
    public Transform player_trans;
    public Transform player_lan;
    public Transform caja;
    public BoxCollider caja_coll;
    public Rigidbody caja_rg;
    //bool
    public bool preparar;
    public bool recoger;
    public bool destruir;
    public bool lanzar;
    private float falso = 0;
    private float verdadero = 1;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (recoger)
        {
            Debug.Log("caja");
            caja_rg.useGravity= false;
            caja_coll.isTrigger = true;
            flecha.SetActive(false);
            caja.position = Vector3.Lerp(caja.position,player_trans.position,10*Time.deltaTime);
            caja.rotation = Quaternion.Lerp(caja.rotation,player_trans.rotation,10*Time.deltaTime);
            if (Input.GetButtonDown("Jump"))
            {
                lanzar = true;
                preparar = false;
                recoger = false;
            }
        }
        // Whenever the crate is not held, these two settings are rewritten every frame: the
        // collider is solid and gravity is on.
        if (!recoger)
        {
            caja_coll.isTrigger = false;
            caja_rg.useGravity = true;
        }
        // This runs after the recoger block, so the Jump press that throws cannot re-grab in the
        // same frame, because preparar was just cleared.
        if (preparar)
        {
            if (Input.GetButtonDown("Jump"))
            {
                recoger = true;
            }
        }
        if (lanzar)
        {
            caja.position = Vector3.Lerp(caja.position, player_lan.position, 10 * Time.deltaTime);
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            preparar = true;
            caja_sh.SetFloat("_cambiar",verdadero);
            flecha.SetActive(true);
        }
        if (lanzar)
        {
            if (other.gameObject.CompareTag("caja romper"))
            {
                lanzar = false;
                destruir = true;
                total_caja.GetComponent<MeshRenderer>().enabled = false;
                anim.SetActive(true);
            }
        }
        if (other.gameObject.CompareTag("caja"))
        {
            
        }
    }
    private void OnTriggerExit(Collider other)
    {
        // Any collider leaving, not only the player, clears preparar and resets the material.
        preparar = false;
        flecha.SetActive(false);
        caja_sh.SetFloat("_cambiar", falso);
    }
}
