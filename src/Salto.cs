/*
 * Player movement for the rotating level. numero_giro selects one of five mappings from the input
 * axes onto world X and Z velocity and snaps the body to the matching g_ rotation, while vertical
 * velocity is left to physics. While estaPla is set, pushing toward a side whose comprobador
 * reports a platform sets that probe's desplazar, and the probe then carries the player over.
 * Touching a "Plataforma" resets speed to 10 and clears all four probes. Touching a "Tranpolin"
 * sets estaPla and the jump flags.
 */
using UnityEngine;

public class Salto : MonoBehaviour
{
    public int jumpPower;
    public float speed;
    public Rigidbody rg;
    private float Horizontal;
    private float Vertical;
    private bool estaPla;
    public bool saltando;
    public float x = 45;
    public bool vivo = true;

    [Header("comprobadores")]
    public comprobador compDer;
    public comprobador compIzq;
    public comprobador compAtras;
    public comprobador compFrente;

    [Header("Animaciones")]
    public bool gallina_up;
    public bool salto_animacion;
    public bool morir;
    public bool girar;

    [Header("giro player")]
    public Transform g_0; // Pos x 0
    public Transform g_90; //Pos  z 90
    public Transform g_180; //Pos  x 180
    public Transform g_270; //Pos Z 270

    /// <summary>
    /// Values 0 to 4 select a case in Update; any other value reaches default and writes no
    /// velocity.
    /// </summary>
    public int numero_giro;

    // Start is called before the first frame update
    void Start()
    {
        rg = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
        // With vivo false no case runs, so the Rigidbody keeps whatever velocity it had.
        if(vivo) switch (numero_giro)
        {
                default:
                    break;
                case 0:
                    transform.rotation = g_0.rotation;
                    Horizontal = Input.GetAxis("Horizontal");
                    // Each axis is written in its own assignment that reuses the other components
                    // of rg.velocity, so setting X does not wipe out Z or the Y from gravity.
                    rg.velocity = new Vector3(Horizontal * speed, rg.velocity.y, rg.velocity.z);
                    Vertical = Input.GetAxis("Vertical");
                    rg.velocity = new Vector3(rg.velocity.x, rg.velocity.y, Vertical * speed);

                    //mover plataformas
                    if (estaPla && compDer.plataforma && Horizontal > 0) compDer.desplazar = true;
                    if (estaPla && compIzq.plataforma && Horizontal < 0) compIzq.desplazar = true;
                    if (estaPla && compAtras.plataforma && Vertical > 0) compAtras.desplazar = true;
                    if (estaPla && compFrente.plataforma && Vertical < 0) compFrente.desplazar = true;
                    break;
                case 1:
                    //cambio de ejes
                    Horizontal = Input.GetAxis("Vertical");
                    rg.velocity = new Vector3(Horizontal * speed, rg.velocity.y, rg.velocity.z);
                    Vertical = Input.GetAxis("Horizontal");
                    rg.velocity = new Vector3(rg.velocity.x, rg.velocity.y, Vertical * -speed);

                    transform.rotation = g_90.rotation;

                    //mover plataformas
                    if (estaPla && compDer.plataforma && Vertical > 0) compDer.desplazar = true;
                    if (estaPla && compIzq.plataforma && Vertical < 0) compIzq.desplazar = true;
                    if (estaPla && compAtras.plataforma && Horizontal > 0) compAtras.desplazar = true;
                    if (estaPla && compFrente.plataforma && Horizontal < 0) compFrente.desplazar = true;
                    break;
                case 2:
                    //cambio de teja
                    Horizontal = Input.GetAxis("Vertical");
                    rg.velocity = new Vector3(Horizontal * -speed, rg.velocity.y, rg.velocity.z);
                    Vertical = Input.GetAxis("Horizontal");
                    rg.velocity = new Vector3(rg.velocity.x, rg.velocity.y, Vertical * speed);

                    transform.rotation = g_180.rotation;
                    break;
                case 3:
                    //cambio de eje 270 grados
                    Horizontal = Input.GetAxis("Vertical");
                    rg.velocity = new Vector3(Horizontal * -speed, rg.velocity.y, rg.velocity.z);
                    Vertical = Input.GetAxis("Horizontal");
                    rg.velocity = new Vector3(rg.velocity.x, rg.velocity.y, Vertical * speed);

                    transform.rotation = g_270.rotation;
                    //mover plataformas
                    if (estaPla && compDer.plataforma && Vertical > 0) compDer.desplazar = true;
                    if (estaPla && compIzq.plataforma && Vertical < 0) compIzq.desplazar = true;
                    if (estaPla && compAtras.plataforma && Horizontal > 0) compAtras.desplazar = true;
                    if (estaPla && compFrente.plataforma && Horizontal < 0) compFrente.desplazar = true;
                    break;
                case 4:
                    // Same input as case 0, but both world axes are negated, so pressing right
                    // moves toward -X.
                    transform.rotation = g_0.rotation;
                    Horizontal = Input.GetAxis("Horizontal");
                    rg.velocity = new Vector3(Horizontal * -speed, rg.velocity.y, rg.velocity.z);
                    Vertical = Input.GetAxis("Vertical");
                    rg.velocity = new Vector3(rg.velocity.x, rg.velocity.y, Vertical * -speed);

                    //mover plataformas
                    if (estaPla && compDer.plataforma && Horizontal > 0) compDer.desplazar = true;
                    if (estaPla && compIzq.plataforma && Horizontal < 0) compIzq.desplazar = true;
                    if (estaPla && compAtras.plataforma && Vertical > 0) compAtras.desplazar = true;
                    if (estaPla && compFrente.plataforma && Vertical < 0) compFrente.desplazar = true;
                    break;
            }
    }
    private void OnCollisionEnter(Collision collision)
    {
        // Trampoline contact arms platform pushing by setting estaPla and requests the jump
        // animation.
        if (collision.gameObject.CompareTag("Tranpolin"))
        {
            saltando = true;
            estaPla = true;
            salto_animacion = true;
        }
        
        if(collision.gameObject.CompareTag("Plataforma"))
        {
            // Touching a platform body ends a push: every probe's desplazar and plataforma flags
            // are cleared so none keeps sliding the player. Speed returns to 10 after
            // entraTrampolin may have set it to 0.
            speed = 10;
            estaPla = false;
            compDer.desplazar = false;
            compIzq.desplazar = false;
            compDer.plataforma = false;
            compIzq.plataforma = false;

            compAtras.desplazar = false;
            compFrente.desplazar = false;
            compAtras.plataforma = false;
            compFrente.plataforma = false;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("gallina"))
        {
            gallina_up = true;
        }
        if (other.gameObject.CompareTag("Enemy"))
        {
            morir = true;
        }
    }
}
