/*
 * Side probe that Salto reads around the player. Its trigger marks when a "Plataforma" object is
 * next to the player. Once Salto sets desplazar, the probe makes the Rigidbody kinematic and
 * slides the player toward that platform's transform. The linked noMover's arriba flag clears
 * plataforma whenever the player is not rising.
 */
using UnityEngine;

public class comprobador : MonoBehaviour
{
    public bool plataforma;
    public bool desplazar;
    public Transform ubicacionPla;
    public GameObject player;
    public float speed;
    public Salto salto_;
    public Vector3 plaPos;
    public noMover anterior;
    public Rigidbody rg;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (plataforma && desplazar)
        {
            salto_.saltando = false;
            // Kinematic mode lets MoveTowards place the player without physics pushing back; once
            // desplazar is false, the next check restores normal physics.
            rg.isKinematic = true;
            player.transform.position = Vector3.MoveTowards(player.transform.position,ubicacionPla.position,speed*Time.deltaTime);
            
        }

        if(desplazar == false) rg.isKinematic = false;

        if (!anterior.arriba) plataforma = false;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Plataforma"))
        {
            ubicacionPla = other.gameObject.transform;
            plaPos = new Vector3(ubicacionPla.position.x,ubicacionPla.position.y+50,ubicacionPla.position.z);
            plataforma = true;
        }
    }
    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.CompareTag("Plataforma"))
        {
            plataforma = true;
        }
    }
}
