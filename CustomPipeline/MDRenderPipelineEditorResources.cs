using UnityEngine;

namespace CustomPipeline
{
    /// <summary>
    /// Abstract base of the editor resources: the material the editor takes as the pipeline's default.
    /// </summary>
    public abstract class MDRenderPipelineEditorResources : ScriptableObject
    {
        public Material defaultMaterial;
    }
}
