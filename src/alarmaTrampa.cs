/*
 * Alarm trap cart. When tramp_lista is set and the Jump axis is positive, it turns its collider
 * into a trigger and starts moving to pos_final. An enemy it touches while moving is captured, its
 * agenteNav disabled and dragged along at the same speed. Both are destroyed when the cart
 * arrives.
 */
using UnityEngine;

public class alarmaTrampa : MonoBehaviour
{
    public bool tramp_lista;
    public int speed;

    public Transform pos_final;
    private float jump;

    private bool usar;
    [Header("Detectar Enemigo")]
    public EnemyController enemy;

    // Update is called once per frame
    void Update()
    {
        jump = Input.GetAxis("Jump");

        if (usar)
        {
            transform.position = Vector3.MoveTowards(transform.position,pos_final.position,speed * Time.deltaTime);
            if(enemy!= null) 
            {
                enemy.agenteNav.enabled = false;
                enemy.transform.position = Vector3.MoveTowards(enemy.transform.position, pos_final.position, speed * Time.deltaTime);
            }

            // MoveTowards stops exactly on the target, so this becomes true in the frame the cart
            // arrives.
            if(transform.position == pos_final.position)
            {
                Destroy(gameObject);
                if (enemy != null) Destroy(enemy.gameObject);
            }
        }

        if (tramp_lista && jump > 0)
        {
            gameObject.GetComponent<BoxCollider>().isTrigger = true;
            usar = true;
            tramp_lista = false;
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Enemy"))
        {
            if(usar) enemy = other.gameObject.GetComponent<EnemyController>();
        }
    }
}
