// Plays a scene of the host example for a test: boots the game with a fresh preferences file, keeps what
// the game prints, and runs host commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    public static class Play
    {
        public static readonly List<string> Log = new List<string>();

        /// <summary>Boots the scene; keepPrefs keeps what an earlier boot of this test saved.</summary>
        public static void Boot(string scene, bool keepPrefs = false)
        {
            if (!keepPrefs) PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "babycare-test-" + Guid.NewGuid() + ".txt");
            Log.Clear();
            Engine.Output = Log.Add;
            UnityEngine.Random.InitState(1);
            Host.Game.Boot(scene);
        }

        public static void Do(params string[] commands)
        {
            foreach (var c in commands) Host.Commands.Run(c);
        }

        public static GameObject Obj(string name) { return Engine.Find(name); }

        public static bool Printed(string text) { return Log.Any(l => l.Contains(text)); }

        public static float CutOff(string name) { return Obj(name).GetComponent<Renderer>().sharedMaterial.GetFloat("_CutOff"); }
    }
}
