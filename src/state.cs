/*
 * Clears the Animator's "state" bool every time this animator state is entered.
 */
using UnityEngine;

public class state : StateMachineBehaviour
{
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool("state", false);
    }
}
