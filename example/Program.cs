// Does the engine's part: makes the assets and cameras that Unity would load, and renders each camera.
using System;
using CustomPipeline;
using RXByteDataTool.Scripts;
using UnityEngine;
using UnityEngine.Rendering;

// The default material comes through editorResources, so this prints Default-Lit; without the
// editor resources set above it would be null and reading its name would throw.
var asset = ScriptableObject.CreateInstance<ForwardRendererPipeAsset>();
asset.editorResources = ScriptableObject.CreateInstance<MDRenderPipelineEditorResourcesAsset>();
asset.editorResources.defaultMaterial = new Material { name = "Default-Lit" };
Console.WriteLine($"default material: {asset.defaultMaterial.name}");
// Setting the asset creates the pipeline that Camera.Render calls, so it has to come before any
// render.
GraphicsSettings.renderPipelineAsset = asset;

var main = new GameObject("Main Camera").AddComponent<Camera>();
main.backgroundColor = new Color(0.2f, 0.3f, 0.5f, 1f);
var profile = ScriptableObject.CreateInstance<PostProcessingAsset>();
profile.effects = new[] { new Material { name = "Bloom" }, new Material { name = "Vignette" } };
main.gameObject.AddComponent<PerCameraPostProcessSetting>().profile = profile;
main.Render();
// This camera has no post-process component, so only its set-up and clear lines are printed.
new GameObject("Minimap").AddComponent<Camera>().Render();

var buffer = new ByteBuffer();
buffer.StartWrite();
buffer.Write(42);
buffer.Write("pipeline");
buffer.EndWrite();
buffer.StartRead(buffer.GetBuffer());
Console.WriteLine($"read back: {buffer.ReadInt()}, {buffer.ReadString()}");
