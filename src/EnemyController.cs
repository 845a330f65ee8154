/*
 * A patrolling enemy. While no player is tracked, it steers its NavMeshAgent through the destino
 * points and scans a sphere for a collider tagged Player_detector. A detected player sets the
 * chase animation until the running timer passes tiempo_seguir. Collisions set animator flags for
 * trampolines, alarms and attacks, and Campana_Enemy reads agenteNav and rg from it.
 */
using UnityEngine;
using UnityEngine.AI;

public class EnemyController : MonoBehaviour
{
    public NavMeshAgent agenteNav;
    public int numero;
    public Transform[] destino;

    [Header("Ground")]
    [Tooltip("Que capa es piso")]
    public LayerMask whatIsGround;

    [HideInInspector]
    public Transform checker;
    public bool isGrounded;

    public float radius;

    [SerializeField]
    [Header("Ground")]
    [Space(10)]
    public float radio_detector;

    [Header("Detectar Player")]
    public Transform player_pos;

    public Collider[] Players;

    public string Player_detector;

    [Tooltip("en cual capa encuentra la referencia del player para seguirlo")]
    public LayerMask Player_layer;

    [Header("Tiempo de Seguimiento")]
    float time;

    public int tiempo_seguir;

    [Header("frenar su rigidbody")]
    public Rigidbody rg;

    public int jumperPower;

    public CapsuleCollider collision_enemy;

    [Header("Animacion")]
    public Animator anim;



    public bool entroTrampolin = true;
    public campanaTrampa camp_trampa;

    void Start()
    {
        radius = 0.3f;
        // Requires a direct child named GroundChecker; transform.Find returns null otherwise, and
        // this line then throws.
        checker = transform.Find("GroundChecker").transform;
        collision_enemy = gameObject.GetComponent<CapsuleCollider>();
    }
    void Update()
    {
        // time is never reset on detection, only when it passes tiempo_seguir; for example, with
        // tiempo_seguir 3 and a player found at 2.5 s, the chase flag is set for about half a
        // second.
        time += Time.deltaTime;

        if (player_pos == null)
        {

            Players = Physics.OverlapSphere(transform.position, radio_detector);
            agenteNav.destination = destino[numero].position;

            for (int i = 0; i < Players.Length; i++)
            {
                if (Players[i].gameObject.CompareTag(Player_detector))
                {
                    player_pos = Players[i].gameObject.transform;
                }
            }

            if(Mathf.Abs(destino[numero].position.x - transform.position.x) < 0.1f)
            {
                numero += 1;
                // Random.Range with ints excludes the upper bound, so the next follow time is 1 to
                // 4 seconds.
                tiempo_seguir = Random.Range(1,5);
            }

            // Wrapping happens right after the increment, so numero is a valid index again by the
            // next frame.
            if(destino.Length == numero)
            {
                numero = 0;
            }
        }
        

       

        if(player_pos != null && time <= tiempo_seguir)
        {
            anim.SetBool("perseguir", true);
        }

        if(time > tiempo_seguir)
        {
            time = 0;
            player_pos = null; 
        }

        if(camp_trampa.tiempoActivo)
        {
            anim.SetTrigger("campana");
        }

        if(!camp_trampa.tiempoActivo)
        {
            anim.SetBool("caminar", true);
        }
        isGrounded = Physics.CheckSphere(checker.position, radius, whatIsGround);

    }

    private void OnTriggerEnter(Collider other)
    {


    }

    private void OnCollisionEnter(Collision other)
    {
        if(other.gameObject.CompareTag("Stop"))
        {
            Debug.Log("entro nav mesd");
        }

        if(other.gameObject.CompareTag("Tranpolin"))
        {
            if(anim.GetBool("alarma"))
            {
                anim.SetBool("saltar",true);
            }      
        }

        if(other.gameObject.CompareTag("Plataforma") || other.gameObject.CompareTag("Grounder"))
        {
                anim.SetBool("saltar", false);
                entroTrampolin = true;
        }

        // This stops the agent with speed 0; Campana_Enemy's state exit is what sets the speed
        // back to 1.
        if(other.gameObject.CompareTag("Player") && anim.GetBool("perseguir"))
        {
            anim.SetBool("perseguir", false);
            anim.SetTrigger("atacar");
            anim.SetBool("caminar", false);
            agenteNav.speed = 0;
        }

        // Once alarma is set, later trampoline contacts turn saltar on, and landing on Plataforma
        // or Grounder turns it off.
        if(other.gameObject.CompareTag("alarma"))
        {
            anim.SetBool("alarma", true);
        }

    }
}
