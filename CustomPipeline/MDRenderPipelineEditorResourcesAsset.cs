/*
 * Declares a subclass with no members of its own, so it inherits everything from
 * MDRenderPipelineEditorResources.
 */
namespace CustomPipeline
{
    public class MDRenderPipelineEditorResourcesAsset : MDRenderPipelineEditorResources
    {
    }
}
