/*
 * While the animator is in this state, each frame clears the walk flag, zeroes the agent speed and
 * sleeps the Rigidbody. Leaving the state sets the speed to 1, which also undoes EnemyController's
 * attack stop.
 */
using UnityEngine;

public class Campana_Enemy : StateMachineBehaviour
{
    EnemyController controlador;

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        controlador = animator.gameObject.GetComponent<EnemyController>();
    }

    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        controlador.anim.SetBool("caminar", false);
        controlador.agenteNav.speed = 0;
        controlador.rg.Sleep();
    }
   

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        controlador.agenteNav.speed = 1;
    }

}
