/*
 * Declares a subclass with no members of its own, so it inherits everything from
 * CameraPostProcess.
 */
namespace CustomPipeline
{
    public class PerCameraPostProcessSetting : CameraPostProcess
    {
    }
}
