using UnityEngine;

namespace CustomPipeline
{
    /// <summary>
    /// Abstract base of a camera's post-process setting: the effect profile applied to that camera.
    /// </summary>
    public abstract class CameraPostProcess : MonoBehaviour
    {
        public MDPipelineEffectProfile profile;
    }
}
