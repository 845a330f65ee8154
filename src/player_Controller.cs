/*
 * Camera-relative player movement. Raw axis input becomes a heading offset by the camera's yaw,
 * the body turns toward it with smoothing, and the Rigidbody velocity is set along that heading.
 * Touching an enemy sets morir, which fires the "morir" trigger once and stops input by clearing
 * vivo. seguir_vivo toggles vivo.
 */
using UnityEngine;

public class player_Controller : MonoBehaviour
{
    [Header("movimiento")]
    public Transform cam;
    public float speed = 300;
    public float turnSmoothTime = 0.01f;
    float turnSmoothVelocity;
    public Rigidbody rg;
    private float horizontal;
    private float vertical;
    public bool vivo = true;
    [Header("Animaciones")]
    public Animator anim;
    public bool gallina_up;
    public bool salto_animacion;
    public bool morir;
    public bool girar;
    private bool pausar;

    // Update is called once per frame
    void Update()
    {
        if (vivo)
        {
            horizontal = Input.GetAxisRaw("Horizontal");
            vertical = Input.GetAxisRaw("Vertical");

            Vector3 direction = new Vector3(horizontal, 0, vertical).normalized;

            if (direction.magnitude >= 0.1f)
            {
                anim.SetBool("correr", true);

                // Atan2(x, z) measures the input angle from forward. For example, pressing right
                // (1, 0) gives 90°, and with a camera yaw of 30° the heading is 120°.
                float targetAngle = Mathf.Atan2(direction.x, direction.z) * Mathf.Rad2Deg + cam.eulerAngles.y;
                float angle = Mathf.SmoothDampAngle(transform.eulerAngles.y, targetAngle, ref turnSmoothVelocity, turnSmoothTime);

                transform.rotation = Quaternion.Euler(0f, angle, 0f);
                Vector3 moveDir = Quaternion.Euler(0f, targetAngle, 0f) * Vector3.forward;

                // The speed is in units per minute, so speed 300 gives a velocity of 5 units per
                // second at any frame rate.
                rg.velocity = moveDir.normalized * (speed / 60f);
            }

            if (Input.GetButtonUp("Horizontal") || Input.GetButtonUp("Vertical"))
            {
                anim.SetBool("correr", false);
            }
        }

        if (pausar)
        {
            vivo = !vivo;
        }

        if (morir)
        {
            if (vivo)
            {
                anim.SetTrigger("morir");
                vivo = false;
            }
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("gallina"))
        {
            anim.SetTrigger("recoger_item");
            gallina_up = true;
        }
    }
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Enemy"))
        {
            morir = true;
        }
    }

    public void seguir_vivo()
    {
        vivo = !vivo;
    }
}
