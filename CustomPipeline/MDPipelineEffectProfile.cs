using UnityEngine;
using UnityEngine.Rendering;

namespace CustomPipeline
{
    /// <summary>
    /// Abstract base of the effect profiles: blits each non-null effect over the camera target.
    /// </summary>
    public abstract class MDPipelineEffectProfile : ScriptableObject
    {
        public Material[] effects = new Material[0];

        public void Render(CommandBuffer cmd)
        {
            foreach (Material effect in effects)
            {
                if (effect != null)
                {
                    cmd.Blit(BuiltinRenderTextureType.CameraTarget, BuiltinRenderTextureType.CameraTarget, effect);
                }
            }
        }
    }
}
