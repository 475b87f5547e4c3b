/*
 * Bridges Animator state callbacks and animation events on a character to delegate fields.
 * AnimStateMachine forwards state enter and exit here, and each is passed on with this transform
 * and the state's full path hash. It also looks up empty transforms placed on humanoid bones,
 * taken from a serialized list.
 */
using System.Collections.Generic;
using UnityEngine;

public class AnimEvent : MonoBehaviour {
    /// <summary>
    /// 骨骼空点
    /// </summary>
    [System.Serializable]
    public class BonePoint
    {
        [SerializeField]
        public HumanBodyBones Name; //骨骼名

        [SerializeField]
        public Transform Transform; //对应骨骼空载体
    }
    public List<BonePoint> BonePoints; //骨骼空点列表

    public Animator Anim
    {
        get;
        private set;
    }

    public int LayerIndex
    {
        get;
        private set;
    }

    public AnimatorStateInfo StateInfo
    {
        get;
        private set;
    }

    public TransformStringDelegate OnAnimEventAction;
    public OnStateDelegate OnEnterAction;
    public OnStateDelegate OnExitAction;

    /// <summary>
    /// 获取骨骼空点载体Ttransform
    /// </summary>
    /// <param name="humanBodyBones"></param>
    /// <returns></returns>
    public Transform GetBoneTransform(HumanBodyBones humanBodyBones)
    {
        // Linear search that returns the first entry for the bone, or null when none matches;
        // BonePoints must be assigned.
        for (int i = 0; i < BonePoints.Count; i++)
        {
            if (BonePoints[i].Name == humanBodyBones)
            {
                return BonePoints[i].Transform;
            }
        }
        return null;
    }

    /// <summary>
    /// 状态进入
    /// </summary>
    /// <param name="animator"></param>
    /// <param name="stateInfo"></param>
    /// <param name="layerIndex"></param>
    public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Only entering a state updates these, so after OnStateExit they still describe the last
        // entered state.
        Anim = animator;
        StateInfo = stateInfo;
        LayerIndex = layerIndex;
        if (OnEnterAction != null)
        {
            OnEnterAction(this.transform, animator, layerIndex, stateInfo, stateInfo.fullPathHash);
        }
    }

    /// <summary>
    /// 状态离开
    /// </summary>
    /// <param name="animator"></param>
    /// <param name="stateInfo"></param>
    /// <param name="layerIndex"></param>
    public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (OnExitAction != null)
        {
            OnExitAction(this.transform, animator, layerIndex, stateInfo, stateInfo.fullPathHash);
        }
    }

    /// <summary>
    /// 动画事件回调
    /// </summary>
    /// <param name="info"></param>
    private void OnAnimEvent(string info)
    {
        // Animation events whose function name is OnAnimEvent reach this method through Unity's
        // message dispatch despite its private access; the event's string arrives as info.
        if (OnAnimEventAction != null)
        {
            OnAnimEventAction(this.transform, info);
        }
    }
}
