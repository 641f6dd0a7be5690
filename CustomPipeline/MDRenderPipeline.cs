using UnityEngine;
using UnityEngine.Rendering;

namespace CustomPipeline
{
    /// <summary>
    /// Renders each camera: sets it up, clears depth and colour to its background colour, then
    /// applies the effect profile of its CameraPostProcess, if it has one.
    /// </summary>
    public class MDRenderPipeline : RenderPipeline
    {
        protected override void Render(ScriptableRenderContext context, Camera[] cameras)
        {
            foreach (Camera camera in cameras)
            {
                context.SetupCameraProperties(camera);

                CommandBuffer cmd = new CommandBuffer { name = camera.name };
                cmd.ClearRenderTarget(true, true, camera.backgroundColor);
                context.ExecuteCommandBuffer(cmd);
                cmd.Clear();

                CameraPostProcess postProcess = camera.GetComponent<CameraPostProcess>();
                if (postProcess != null && postProcess.profile != null)
                {
                    postProcess.profile.Render(cmd);
                    context.ExecuteCommandBuffer(cmd);
                }

                cmd.Release();
                context.Submit();
            }
        }
    }
}
