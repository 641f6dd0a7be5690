using UnityEngine;
using UnityEngine.Rendering;

namespace CustomPipeline
{
    /// <summary>
    /// Abstract base of the pipeline assets: creates the MDRenderPipeline and gives the editor the
    /// editor resources' default material.
    /// </summary>
    public abstract class MDRenderPipelineAsset : RenderPipelineAsset
    {
        public MDRenderPipelineEditorResources editorResources;

        public override Material defaultMaterial =>
            editorResources != null ? editorResources.defaultMaterial : null;

        protected override RenderPipeline CreatePipeline()
        {
            return new MDRenderPipeline();
        }
    }
}
