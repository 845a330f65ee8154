/*
 * Animator state behaviour for chasing. On entry it clears the "caminar" bool and raises the
 * agenteNav speed to 5 and its turn rate to 360. Every update it re-targets player_pos while there
 * is one and clears "perseguir" once it is gone, and on exit it restores speed 1 and turn rate 180.
 */
using UnityEngine;

public class Perseguir_Enemy : StateMachineBehaviour
{
    EnemyController controlador;
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        controlador = animator.gameObject.GetComponent<EnemyController>();
        animator.SetBool("caminar", false);

        controlador.agenteNav.speed = 5;
        controlador.agenteNav.angularSpeed = 360f;
    }
    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Clearing "perseguir" lets the Animator leave this state once player_pos is gone.
        if (controlador.player_pos == null)
        {
            animator.SetBool("perseguir", false);
        }
        else controlador.agenteNav.SetDestination(controlador.player_pos.position);
    }
    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        controlador.agenteNav.speed = 1;
        controlador.agenteNav.angularSpeed = 180;
    }
}
