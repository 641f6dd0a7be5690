// Stand-in for the Unity engine: it draws nothing and prints the commands that each camera submits.
using System;
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new() => new T();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name) => this.name = name;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { name = name, gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : class => gameObject.components.Find(c => c is T) as T;
    }

    public class MonoBehaviour : Component
    {
    }

    public class Camera : Component
    {
        public Color backgroundColor;

        public void Render() => GraphicsSettings.pipeline.Render(new ScriptableRenderContext(), new[] { this });
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) => (this.r, this.g, this.b, this.a) = (r, g, b, a);

        public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
    }

    public class Material : Object
    {
    }
}

namespace UnityEngine.Rendering
{
    public abstract class RenderPipelineAsset : ScriptableObject
    {
        public virtual Material defaultMaterial => null;

        protected internal abstract RenderPipeline CreatePipeline();
    }

    public abstract class RenderPipeline
    {
        protected internal abstract void Render(ScriptableRenderContext context, Camera[] cameras);
    }

    public static class GraphicsSettings
    {
        internal static RenderPipeline pipeline;
        private static RenderPipelineAsset asset;

        public static RenderPipelineAsset renderPipelineAsset
        {
            get => asset;
            set => pipeline = (asset = value).CreatePipeline();
        }
    }

    public enum BuiltinRenderTextureType
    {
        CameraTarget
    }

    public class CommandBuffer
    {
        public string name;
        internal readonly List<string> records = new List<string>();

        /// <summary>
        /// Both flags are ignored in this stub and only a line naming the colour is recorded,
        /// unlike Unity, where clearDepth and clearColor choose which buffers get cleared.
        /// </summary>
        public void ClearRenderTarget(bool clearDepth, bool clearColor, Color backgroundColor) =>
            records.Add($"{name}: clear to {backgroundColor}");

        public void Blit(BuiltinRenderTextureType source, BuiltinRenderTextureType dest, Material mat) =>
            records.Add($"{name}: blit {source} to {dest} with {mat.name}");

        public void Clear() => records.Clear();

        /// <summary>
        /// Release does nothing in this stub, unlike Unity, where it clears the buffer's commands
        /// and frees its resources.
        /// </summary>
        public void Release()
        {
        }
    }

    public struct ScriptableRenderContext
    {
        private readonly List<string> records;

        public ScriptableRenderContext() => records = new List<string>();

        public void SetupCameraProperties(Camera camera) => records.Add($"{camera.name}: set up camera");

        public void ExecuteCommandBuffer(CommandBuffer commandBuffer) => records.AddRange(commandBuffer.records);

        /// <summary>
        /// Submit prints and then drops the recorded lines here, whereas Unity hands the scheduled
        /// commands to the graphics API.
        /// </summary>
        public void Submit()
        {
            records.ForEach(Console.WriteLine);
            records.Clear();
        }
    }
}
