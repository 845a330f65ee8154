/*
 * Chicken pickup. Touching the player plays a sound and sets recoger, and the chicken then follows
 * the player until Jump is pressed or it touches another chicken or a crate. On a drop, gravity
 * turns on and the collider goes solid for half a second, then the chicken returns to a floating
 * trigger. Inside a "Jaula" trigger, Jump adds one to the contador count and freezes it in place.
 * Touching "muerte" sends it back to where it started.
 */
using UnityEngine;

public class item_gallina : MonoBehaviour
{
    private Animator anim;
    public BoxCollider coll_gallina;
    public contar_gallinas contador;
    public AudioSource audio;
    public Rigidbody rg;
    public bool recoger;
    public Transform player;
    public player_Controller player_;
    public float time;
    public bool contar_tiempo;
    public bool entrar_jaula;
    private bool ya_otra;
    [Header("revivir gallina")]
    public Vector3 posicion_revivir;
    public bool revivir;

    // Start is called before the first frame update
    void Start()
    {
        anim = gameObject.GetComponent<Animator>();
        coll_gallina = gameObject.GetComponent<BoxCollider>();
        rg = gameObject.GetComponent<Rigidbody>();
        // The start position is saved so the revivir branch can return the chicken there.
        posicion_revivir = gameObject.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        if (recoger)
        {
            // Lerp clamps its factor to 1, and 100*deltaTime is above 1 at 60 fps (100/60 ≈ 1.67),
            // so the chicken lands exactly on player every frame.
            transform.position = Vector3.Lerp(transform.position,player.position,100*Time.deltaTime);
            Debug.Log("ga");
            if (Input.GetButtonDown("Jump")||ya_otra)
            {
                contar_tiempo = true;
                coll_gallina.isTrigger = false;
                rg.useGravity = true;
                recoger = false;
                player_.gallina_up = false;
            }
        }

        if (contar_tiempo)
        {
            time += Time.deltaTime;
            // After 0.5 s of falling, gravity switches off and the collider becomes a trigger
            // again, so the chicken can be picked up anew. ya_otra is cleared so an earlier touch
            // no longer forces a drop.
            if(time >= 0.5)
            {
                rg.useGravity = false;
                coll_gallina.isTrigger = true;
                time = 0;
                ya_otra = false;
                contar_tiempo = false;
            }
        }

        if (entrar_jaula)
        {
            if (Input.GetButtonDown("Jump"))
            {
                morir();
                rg.constraints = RigidbodyConstraints.FreezePosition;
                coll_gallina.isTrigger = false;
                player = null;
                entrar_jaula = false;
            }
        }
        if (revivir)
        {
            rg.useGravity = false;
            rg.Sleep();
            coll_gallina.isTrigger = true;
            gameObject.transform.position = posicion_revivir;
            revivir = false;
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            audio.Play();
            recoger = true;
        }

        if (other.gameObject.CompareTag("Jaula"))
        {
            entrar_jaula = true;
        }

        if (recoger && (other.gameObject.CompareTag("gallina") || other.gameObject.CompareTag("caja")))
        {
            ya_otra = true;
        }

        if (other.gameObject.CompareTag("muerte")) revivir = true;
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.CompareTag("Jaula"))
        {
            entrar_jaula = false;
        }
    }

    public void morir()
    {
        contador.num_gallinas += 1;
    }
    public void sumar()
    {
        
    }
}
