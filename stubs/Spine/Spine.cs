// Stand-in for Spine's Unity runtime (Spine.Unity, a skeleton renderer): only the types and delegate
// signatures that tolua's DelegateFactory names; nothing is drawn here.
using UnityEngine;

namespace Spine.Unity
{
    public interface ISkeletonAnimation
    {
    }

    public delegate void UpdateBonesDelegate(ISkeletonAnimation animated);

    public class SkeletonRenderer : MonoBehaviour
    {
        public delegate void SkeletonRendererDelegate(SkeletonRenderer skeletonRenderer);
        public delegate void InstructionDelegate(SmartMesh.Instruction instruction);

        public class SmartMesh
        {
            public class Instruction
            {
            }
        }
    }

    public class SkeletonUtility : MonoBehaviour
    {
        public delegate void SkeletonUtilityDelegate();
    }
}
