// The scenes the host can build, in build order: each public static method of Scenes (in the files of this
// folder) builds the scene of its name. Scene 0 is the promotion scene, 1 Main_Scene, 2 Level_Scene.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AIS.Promotion;
using PRIDALIN.Promotion;
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        static readonly string[] First = { "AISPromotionScene", "Main_Scene", "Level_Scene" };

        static IEnumerable<MethodInfo> Builders
        {
            get { return typeof(Scenes).GetMethods(BindingFlags.Public | BindingFlags.Static).Where(m => m.GetParameters().Length == 0 && m.ReturnType == typeof(void)); }
        }

        public static List<string> BuildOrder
        {
            get { return First.Concat(Builders.Select(m => m.Name).Where(n => !First.Contains(n)).OrderBy(n => n)).ToList(); }
        }

        public static IEnumerable<string> Playable { get { return BuildOrder.Skip(1); } }

        public static bool Has(string name) { return BuildOrder.Contains(name); }

        public static void Build(string name)
        {
            var m = Builders.FirstOrDefault(b => b.Name == name);
            if (m != null) m.Invoke(null, null);
        }

        /// <summary>Scene 0: the promotion singletons wake and stay across scenes.</summary>
        public static void AISPromotionScene()
        {
            var o = new GameObject("Promotion");
            o.AddComponent<AISPromotion>();
            o.AddComponent<PRIDALINPromotion>();
        }

        /// <summary>Scene 1: the persistent object with GameManager and the AudioManager and its four sources.
        /// The rest of this scene's scripts are not part of this code.</summary>
        public static void Main_Scene()
        {
            Debug.Log("Main_Scene: its other scripts are not part of this code; only GameManager is built");
            var keep = new GameObject("GameManager");
            keep.AddComponent<GameManager>().DontDestroyGameObject = keep;
            var audio = keep.AddComponent<AudioManager>();
            audio.audioSource_BG = Kit.Source("BG", keep);
            audio.audioSource_SFX = Kit.Source("SFX", keep);
            audio.audioSource_Vocal = Kit.Source("Vocal", keep);
            audio.audioSource_Ambience = Kit.Source("Ambience", keep);
        }

        /// <summary>Scene 2: none of its scripts are part of this code, so it loads empty.</summary>
        public static void Level_Scene()
        {
            Debug.Log("Level_Scene: its scripts are not part of this code; it loads empty");
        }
    }
}
