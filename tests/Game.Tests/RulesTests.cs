// Rules the scenes rest on: the square reach test and the one-sound-per-channel audio manager.
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class RulesTests
    {
        [Fact]
        public void ReachIsASquareWithStrictBounds()
        {
            // With range 1, (0.9, 0.9) counts as in reach even though its straight-line distance
            // is about 1.27, so the region is a square and not a circle.
            Assert.True(DistanceManager.IsReach(new Vector2(0, 0), new Vector2(0.9f, 0.9f), 1));
            // (1, 0) lies exactly on the bound and is rejected, so the comparison is strict. (0,
            // -1.5) is beyond the bound below and is rejected too.
            Assert.False(DistanceManager.IsReach(new Vector2(0, 0), new Vector2(1, 0), 1));
            Assert.False(DistanceManager.IsReach(new Vector2(0, 0), new Vector2(0, -1.5f), 1));
        }

        [Fact]
        public void AChannelHoldsOneSoundAndTheAmbienceKeepsItsLowerVolume()
        {
            Play.Boot("Level_Scene");
            var audio = AudioManager.Instance;
            // After a loop and then a one-shot, the SFX source holds only the tap clip with
            // looping off.
            audio.PlayLoopableAudio(Host.Kit.Clip("loop"));
            audio.PlayOneShotAduio(Host.Kit.Clip("tap"));
            Assert.Equal("tap", audio.audioSource_SFX.clip.name);
            Assert.False(audio.audioSource_SFX.loop);
            // Playing another loop after the ambience leaves the ambience source looping at volume
            // 0.65.
            audio.PlayAmbienceBGAudio(Host.Kit.Clip("sparkle"));
            audio.Playloopable_Audio(Host.Kit.Clip("pram"));
            Assert.Equal(0.65f, audio.audioSource_Ambience.volume);
            Assert.True(audio.audioSource_Ambience.loop);
            // Muting sets the global listener volume to 0. Sound is turned back on so that global
            // state does not carry into later tests.
            audio.Sound_State(false);
            Assert.Equal(0f, AudioListener.volume);
            audio.Sound_State(true);
        }
    }
}
