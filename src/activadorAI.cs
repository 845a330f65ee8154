/*
 * Enables an enemy's NavMeshAgent when an Enemy-tagged collider enters this trigger, but only
 * after the enemy's patrol index has once matched numero_correspondiente; preparado latches true
 * and is never cleared here.
 */
using UnityEngine;
using UnityEngine.AI;

public class activadorAI : MonoBehaviour
{
    public NavMeshAgent AIEnemigo;
    public EnemyController enemigoScript;
    public bool preparado;
    public int numero_correspondiente;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(enemigoScript.numero == numero_correspondiente)
        {
            preparado = true;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.CompareTag("Enemy") && preparado)
        {
            AIEnemigo.enabled = true;
        }
    }
}
