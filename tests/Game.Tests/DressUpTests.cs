// The DressUp scene through the host: a pick is worn, saved and restored on the next boot; sound and
// Escape; and the one input gate: taps while InputX is off do nothing.
using AIS;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class DressUpTests
    {
        /// <summary>
        /// Whether the DressUpManager's glasses at index i are shown; tapping Glasses2 is expected
        /// to show index 1 alone.
        /// </summary>
        static bool Worn(int i) { return Play.Obj("DressUpManager").GetComponent<DressUpManager>().Glasses[i].activeSelf; }

        [Fact]
        public void PickedGlassesAreWornSavedAndRestoredNextBoot()
        {
            Play.Boot("DressUp");
            Play.Do("tap Glasses", "wait 2", "tap Glasses2");
            Assert.True(Worn(1));
            Assert.False(Worn(0) || Worn(2));
            Assert.Equal(1, PlayerPrefs.GetInt("Glasses"));
            Assert.True(Play.Printed("[particles] GlassParticle plays") && Play.Printed("[audio] Ambience plays sparkle"));

            // keepPrefs keeps the same preferences file, so this second boot finds Glasses = 1
            // and, 0.1 s in, wears index 1 again.
            Play.Boot("DressUp", keepPrefs: true);
            Play.Do("wait 0.1");
            Assert.True(Worn(1));
            Assert.False(Worn(0) || Worn(2));
            Play.Do("tap Setting", "wait 1", "tap Sound");
            Assert.Equal(0f, AudioListener.volume);
            // Reading material gives the renderer's own copy, whose texture name is checked, and
            // AudioListener.volume must already be 0 after the tap.
            Assert.Equal("soundOff", Play.Obj("Sound").GetComponent<Renderer>().material.mainTexture.name);
            Play.Do("key Escape");
            Assert.True(Play.Printed("[scene] Level_Scene (2) loads"));
        }

        [Fact]
        public void WhileInputIsOffAButtonTapSendsNothingAndAnItemTapIsIgnored()
        {
            Play.Boot("DressUp");
            // 0.3 s after the Glasses tap InputX is off, so the next two taps must not wear
            // Glasses2, save a Glasses key or give HatMain the Zoomer shader.
            Play.Do("tap Glasses", "wait 0.3");
            Assert.False(InputX.enabled);
            Play.Do("tap Glasses2", "tap Hats");
            Assert.False(Worn(1));
            Assert.False(PlayerPrefs.HasKey("Glasses"));
            Assert.NotEqual("Zoomer", Play.Obj("HatMain").GetComponent<Renderer>().material.shader.name);
        }
    }
}
