/*
 * An animator state behaviour that, on entering its state, caches the animated object's
 * EnemyController; its per-frame update does nothing.
 */
using UnityEngine;

public class Alarma_Enemy : StateMachineBehaviour
{
    EnemyController controlador;
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        controlador = animator.gameObject.GetComponent<EnemyController>();
    }


    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }
}
