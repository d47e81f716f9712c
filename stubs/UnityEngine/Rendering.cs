// Stand-in for the engine's renderers, materials, shaders, textures, text meshes and particle systems:
// they hold the values src/ sets and reads; nothing is drawn. A particle system says when it plays.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> known = new Dictionary<string, Shader>();

        /// <summary>Every name is found; the same name gives the same shader.</summary>
        public static Shader Find(string name)
        {
            Shader s;
            // Unity's Shader.Find gives null for a shader it cannot find, but this stub makes one
            // for any name.
            if (!known.TryGetValue(name, out s)) known[name] = s = new Shader { name = name };
            return s;
        }
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public Color color = Color.white;
        public Texture mainTexture;
        public Shader shader;

        public Material(Shader shader) { this.shader = shader; name = shader == null ? "" : shader.name; }

        public Material(Material source)
        {
            name = source.name;
            color = source.color;
            mainTexture = source.mainTexture;
            shader = source.shader;
            foreach (var kv in source.floats) floats[kv.Key] = kv.Value;
        }

        public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0f; }
        public void SetFloat(string name, float value) { floats[name] = value; }
        /// <summary>
        /// Only names set through SetFloat count here, whereas Unity answers from the properties
        /// the shader declares.
        /// </summary>
        public bool HasProperty(string name) { return floats.ContainsKey(name); }
    }

    public class Renderer : Component
    {
        Material shared = new Material(Shader.Find("Standard"));
        bool instanced;
        public bool enabled = true;

        /// <summary>The renderer's own copy, made from the shared material on first use.</summary>
        public Material material
        {
            get
            {
                // The copy keeps the source name, whereas Unity adds " (Instance)" to the name of
                // an instanced material.
                if (!instanced) { shared = new Material(shared); instanced = true; }
                return shared;
            }
            set { shared = value; instanced = true; }
        }

        public Material sharedMaterial { get { return shared; } set { shared = value; instanced = false; } }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer
    {
        readonly Dictionary<int, float> weights = new Dictionary<int, float>();
        public void SetBlendShapeWeight(int index, float value) { weights[index] = value; }
        public float GetBlendShapeWeight(int index) { float v; return weights.TryGetValue(index, out v) ? v : 0f; }
    }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class ParticleSystem : Component
    {
        public float startLifetime = 5f;
        public float startSize = 1f;
        public float emissionRate = 10f;
        public bool isPlaying { get; private set; }
        public bool isPaused { get; private set; }

        public void Play()
        {
            if (!isPlaying) Engine.Output("[particles] " + name + " plays");
            isPlaying = true;
            isPaused = false;
        }

        public void Stop() { isPlaying = false; isPaused = false; }
        public void Pause() { if (isPlaying) { isPlaying = false; isPaused = true; } }
    }
}
