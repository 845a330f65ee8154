/*
 * A trigger-based bounce pad: a Player entering sets saltar, and the next Update applies one
 * upward impulse of jumpPower to jugador and then clears the flag.
 */
using UnityEngine;

public class trampolinTri : MonoBehaviour
{
    public Rigidbody jugador;

    public int jumpPower;

    public bool saltar;
    // Update is called once per frame
    void Update()
    {
        if(saltar)
        {
            jugador.AddForce(Vector3.up * jumpPower, ForceMode.Impulse);
            saltar = false;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.CompareTag("Player"))
        {
            saltar = true;
        }
    }
}
