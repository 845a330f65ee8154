/*
 * A breakable trampoline. Each Player collision queues an upward impulse for the next Update,
 * advances the hit counter and recolours the material yellow, blue and then red. The fourth hit
 * makes rg non-kinematic. Five seconds after a streak starts, the counter and colour reset to 0
 * and green.
 */
using UnityEngine;

public class trampolinColl : MonoBehaviour
{
    public Rigidbody jugador;

    public int jumpPower;

    public bool saltar;

    public int contador;

    public Material colorInicial;

    public Rigidbody rg;

    public float time;
    public bool contar;

    [Header("animacion")]
    public Animator anim;
    void Start()
    {
        colorInicial.color = Color.green;
    }

    void Update()
    {
        if (saltar)
        {
            jugador.AddForce(Vector3.up * jumpPower, ForceMode.Impulse);
            saltar = false;
        }

        // time is not reset on later hits, so the reset comes five seconds after the first hit of
        // a streak; for example, hits at 0 s, 2 s and 4 s reach red and are then cleared at 5 s.
        if(contar == true)
        {
            time += Time.deltaTime;
            if(time >= 5)
            {
                contador = 0;
                colorInicial.color = Color.green;
                time = 0;
                contar = false;
            }
        }
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {
            saltar = true;
            // The counter is incremented before the switch, so the first hit lands on case 1
            // (yellow); hits past the fourth match no case but still bounce.
            contador += 1;
            contar = true;
            switch (contador)
            {
                case 0:
                    Debug.Log("verde");
                    colorInicial.color = Color.green;
                    anim.SetTrigger("salto");
                    break;

                case 1:
                    Debug.Log("amarillo");
                    colorInicial.color = Color.yellow;
                    anim.SetTrigger("salto");
                    break;

                case 2:
                    Debug.Log("azul");
                    colorInicial.color = Color.blue;
                    anim.SetTrigger("salto");
                    break;

                case 3:
                    Debug.Log("rojo");
                    colorInicial.color = Color.red;
                    anim.SetTrigger("salto");
                    break;

                case 4:
                    Debug.Log("se rompio");
                    rg.isKinematic = false;
                    anim.SetTrigger("salto");
                    break;
            }
        }


        
    }
}
