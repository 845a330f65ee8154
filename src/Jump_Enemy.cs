/*
 * Animator state behaviour that caches the enemy's EnemyController when the state is entered and,
 * when the state is left, sets its agenteNav speed back to 1.
 */
using UnityEngine;

public class Jump_Enemy : StateMachineBehaviour
{
    EnemyController controlador;
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        controlador = animator.GetComponent<EnemyController>();
    }
    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        
    }
    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        controlador.agenteNav.speed = 1;
    }
}
