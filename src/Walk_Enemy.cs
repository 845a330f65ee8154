/*
 * Animator state behaviour that only caches the enemy's EnemyController when the state is entered;
 * its update does nothing.
 */
using UnityEngine;

public class Walk_Enemy : StateMachineBehaviour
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
