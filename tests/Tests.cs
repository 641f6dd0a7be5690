/*
 * Runs two xUnit tests, one on the pipeline through the stub engine and one on a ByteBuffer round
 * trip. The first sets the pipeline asset, captures console output, renders one camera before and
 * after giving it a profile, and compares the printed lines. The second writes several values,
 * reads them back in order, then restarts from saved positions to check the exceptions from
 * reading the wrong type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using CustomPipeline;
using RXByteDataTool.Scripts;
using UnityEngine;
using UnityEngine.Rendering;
using Xunit;

public class Tests
{
    [Fact]
    public void PipelineRendersEachCameraWithItsProfile()
    {
        var asset = ScriptableObject.CreateInstance<ForwardRendererPipeAsset>();
        // No editor resources are set yet, so the default material is null.
        Assert.Null(asset.defaultMaterial);
        var material = new Material { name = "Lit" };
        asset.editorResources = ScriptableObject.CreateInstance<MDRenderPipelineEditorResourcesAsset>();
        asset.editorResources.defaultMaterial = material;
        Assert.Same(material, asset.defaultMaterial);
        GraphicsSettings.renderPipelineAsset = asset;

        var camera = new GameObject("Cam").AddComponent<Camera>();
        camera.backgroundColor = new Color(1f, 0.5f, 0f, 1f);
        var setting = camera.gameObject.AddComponent<PerCameraPostProcessSetting>();
        var output = new StringWriter();
        Console.SetOut(output);
        camera.Render();
        setting.profile = ScriptableObject.CreateInstance<PostProcessingAsset>();
        setting.profile.effects = new[] { null, new Material { name = "Fx" } };
        // The first render finds no profile, so it prints only the set-up and clear lines; the
        // second skips the null effect and blits once with Fx, giving two identical frames and
        // then one blit line.
        camera.Render();

        var frame = "Cam: set up camera\nCam: clear to RGBA(1, 0.5, 0, 1)\n";
        Assert.Equal(frame + frame + "Cam: blit CameraTarget to CameraTarget with Fx\n", output.ToString());
    }

    [Fact]
    public void ByteBufferReadsBackWhatItWrote()
    {
        var buffer = new ByteBuffer();
        var map = new Dictionary<string, int> { ["a"] = 1 };
        buffer.StartWrite();
        buffer.Write(7);
        buffer.Write("é");
        buffer.Write(true);
        buffer.Write(map);
        buffer.Write("NoSuchType");
        buffer.EndWrite();
        byte[] bytes = buffer.GetBuffer();

        buffer.StartRead(bytes);
        Assert.Equal(7, buffer.ReadInt());
        // The string "é" is expected back as its two UTF-8 bytes, 0xC3 0xA9.
        Assert.Equal(new byte[] { 0xC3, 0xA9 }, buffer.ReadBytes());
        Assert.True(buffer.ReadBoolean());
        int mapAt = buffer.GetPosition();
        Assert.Equal(map, buffer.Read<Dictionary<string, int>>());
        int nameAt = buffer.GetPosition();
        Assert.Equal("NoSuchType", buffer.ReadString());
        Assert.Throws<ArgumentException>(() => buffer.ReadBytes(1));

        buffer.StartRead(bytes[nameAt..]);
        Assert.Throws<InvalidOperationException>(() => buffer.Read<Hashtable>());
        buffer.StartRead(bytes[mapAt..]);
        Assert.Throws<InvalidCastException>(() => buffer.Read<Hashtable>());
    }
}
