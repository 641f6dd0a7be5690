/*
 * Declares a subclass with no members of its own, so it inherits everything from
 * MDPipelineEffectProfile.
 */
namespace CustomPipeline
{
    public class PostProcessingAsset : MDPipelineEffectProfile
    {

    }
}
