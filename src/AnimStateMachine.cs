using UnityEngine;

/// <summary>
/// Attach to Animator states to forward enter and exit to an AnimEvent on the same object; without
/// one, the callbacks are ignored.
/// </summary>
public class AnimStateMachine : StateMachineBehaviour {

    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        var animEvent = animator.GetComponent<AnimEvent>();
        if (animEvent == null)
            return;
        animEvent.OnStateEnter(animator, stateInfo, layerIndex);
    }

    /// <summary>
    /// override this to think about when leave state
    /// </summary>
    /// <param name="animator"></param>
    /// <param name="stateInfo"></param>
    /// <param name="layerIndex"></param>
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        var animEvent = animator.GetComponent<AnimEvent>();
        if (animEvent == null)
            return;
        animEvent.OnStateExit(animator, stateInfo, layerIndex);
    }
}
