/*
 * Declares a subclass with no members of its own, so it inherits everything from
 * MDRenderPipelineAsset.
 */
namespace CustomPipeline
{
    public class ForwardRendererPipeAsset : MDRenderPipelineAsset
    {
    }
}
