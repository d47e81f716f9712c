// The frame loop under a first-commit script: progressBarManager fills its bar over frames with input off.
using AIS;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class EngineTests
    {
        [Fact]
        public void ProgressBarFillsAThirdOverFramesWithInputOff()
        {
            Play.Boot("Level_Scene");
            progressBarManager bar = null;
            // Engine.Build makes the bar and its fill; the fill needs a MeshRenderer because the
            // test reads _CutOff from its material.
            Engine.Build(() =>
            {
                var fill = new GameObject("bar");
                fill.AddComponent<MeshRenderer>();
                bar = new GameObject("progress").AddComponent<progressBarManager>();
                bar.MainProgressBar = fill.transform;
            });
            Engine.Step();
            bar.increase_progress();
            Engine.Run(0.6f);
            Assert.False(InputX.enabled);
            // At 0.6 s input is off and _CutOff is part way, between 0.01 and 0.33; after another
            // 1.5 s it rests at 0.3333 (four decimals) and input is back on.
            float part = bar.MainProgressBar.GetComponent<Renderer>().material.GetFloat("_CutOff");
            Assert.InRange(part, 0.01f, 0.33f);
            Engine.Run(1.5f);
            Assert.Equal(0.3333f, bar.MainProgressBar.GetComponent<Renderer>().material.GetFloat("_CutOff"), 4);
            Assert.True(InputX.enabled);
        }
    }
}
