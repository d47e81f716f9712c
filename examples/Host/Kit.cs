// Helpers for building scenes in code: placeholder art (every object gets a renderer with a blank
// material), colliders, cameras, buttons, particles, silent clips and blank textures named after the
// fields that hold them.
using System.Reflection;
using UnityEngine;

namespace Host
{
    public static class Kit
    {
        /// <summary>An object with a blank renderer at a world position, under a parent if given.</summary>
        public static GameObject Obj(string name, float x, float y, float z, GameObject parent = null)
        {
            var o = new GameObject(name);
            o.AddComponent<MeshRenderer>();
            if (parent != null) o.transform.SetParent(parent.transform, false);
            o.transform.position = new Vector3(x, y, z);
            return o;
        }

        /// <summary>The same with a box collider of that size.</summary>
        public static GameObject Box(string name, float x, float y, float z, float size = 0.3f, GameObject parent = null)
        {
            var o = Obj(name, x, y, z, parent);
            o.AddComponent<BoxCollider>().size = new Vector3(size, size, size);
            return o;
        }

        public static GameObject Hidden(GameObject o) { o.SetActive(false); return o; }

        /// <summary>The main camera at a position, turned by the given angles, looking along its z.</summary>
        public static Camera MainCamera(float x, float y, float z, float rx = 0, float ry = 0, float rz = 0, string name = "Main Camera")
        {
            var o = new GameObject(name) { tag = "MainCamera" };
            o.transform.position = new Vector3(x, y, z);
            o.transform.eulerAngles = new Vector3(rx, ry, rz);
            return o.AddComponent<Camera>();
        }

        /// <summary>A button sending Action_NAME (ButtonXX) or Action(NAME) (ButtonArgXX) to the receiver.</summary>
        public static GameObject Button<T>(string name, GameObject receiver, float x, float y, float z, float size = 0.3f, GameObject parent = null) where T : Component
        {
            var o = Box(name, x, y, z, size, parent);
            var b = o.AddComponent<T>();
            b.GetType().GetField("Button_Reference").SetValue(b, receiver);
            return o;
        }

        public static ParticleSystem Particles(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
        {
            return Obj(name, x, y, z, parent).AddComponent<ParticleSystem>();
        }

        public static AudioSource Source(string name, GameObject parent)
        {
            var o = new GameObject(name);
            o.transform.SetParent(parent.transform, false);
            return o.AddComponent<AudioSource>();
        }

        public static AudioClip Clip(string name, float seconds = 1f) { return AudioClip.Create(name, (int)(seconds * 1000), 1, 1000, false); }

        public static Texture2D Tex(string name) { return new Texture2D(1, 1) { name = name }; }

        /// <summary>Fills every empty AudioClip, AudioClip[] (with count clips), Texture, Shader and Material field of
        /// the component with blank ones named after the field.</summary>
        public static T Assets<T>(T target, int count = 3, float seconds = 1f)
        {
            foreach (var f in target.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                if (f.GetValue(target) != null) continue;
                if (f.FieldType == typeof(AudioClip)) f.SetValue(target, Clip(f.Name, seconds));
                else if (f.FieldType == typeof(AudioClip[]))
                {
                    var clips = new AudioClip[count];
                    for (int i = 0; i < count; i++) clips[i] = Clip(f.Name + i, seconds);
                    f.SetValue(target, clips);
                }
                else if (f.FieldType == typeof(Texture) || f.FieldType == typeof(Texture2D)) f.SetValue(target, Tex(f.Name));
                else if (f.FieldType == typeof(Shader)) f.SetValue(target, Shader.Find(f.Name));
                else if (f.FieldType == typeof(Material)) f.SetValue(target, new Material(Shader.Find("Standard")) { name = f.Name });
            }
            return target;
        }
    }
}
