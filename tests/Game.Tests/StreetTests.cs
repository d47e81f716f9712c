// The street walk through the host's Street scene: holding the pedal rolls the pram to the end of the street.
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class StreetTests
    {
        [Fact]
        public void HoldingThePedalRollsThePramToTheEndAndLoadsTheLevels()
        {
            Play.Boot("Street");
            // At 0.9 seconds no first vocal has been logged yet. After 0.2 more seconds, the
            // accelerator is held for 25 seconds.
            Play.Do("wait 0.9");
            Assert.False(Play.Printed("baby_wants_to_go_outside"));
            Play.Do("wait 0.2", "hold Accelerator 25");
            // After that hold, the pram is at x = -50 and the bar's cutoff is 0.5. The pram sound
            // is logged, but the Ambience source is not playing.
            Assert.Equal(-50f, Play.Obj("BabyStroller").transform.position.x, 2);
            Assert.Equal(0.5f, Play.CutOff("ProgressBar"), 3);
            Assert.True(Play.Printed("Ambience plays pram_sound"));
            Assert.False(Play.Obj("Ambience").GetComponent<AudioSource>().isPlaying);

            // A further 25.1 second hold finishes the street. The vocals are the last word of each
            // "Vocal plays" log line, five in this exact order.
            Play.Do("hold Accelerator 25.1");
            var vocals = Play.Log.Where(l => l.Contains("Vocal plays")).Select(l => l.Split(' ').Last());
            Assert.Equal(new[] { "baby_wants_to_go_outside", "baby_enjoying_in_pram", "she_loves_to_be_in_open", "baby_loves_to_be_outdoors", "look_she_is_happy" }, vocals);
            // Finishing plays the particles and their sound and turns input off.
            Assert.True(Play.Printed("[particles] finalTask plays") && Play.Printed("SFX plays particle_sound"));
            Assert.False(AIS.InputX.enabled);
            // One second after the finish, the camera sits at FinishCamera. The level load comes
            // after 2.3 seconds but by 2.5 seconds.
            Play.Do("wait 1");
            Assert.Equal(Play.Obj("FinishCamera").transform.position, Play.Obj("Main Camera").transform.localPosition);
            Play.Do("wait 1.3");
            Assert.False(Play.Printed("Level_Scene (2) loads"));
            Play.Do("wait 0.2");
            Assert.True(Play.Printed("Level_Scene (2) loads"));
        }

        [Fact]
        public void AReleasePastNinetyNinePercentDoesNotStopThePram()
        {
            Play.Boot("Street");
            // The hold stops 0.35 seconds short of the first test's combined 50.1 seconds, yet the
            // remote is already hidden.
            Play.Do("wait 1.1", "hold Accelerator 49.75");
            Assert.False(Play.Obj("PramRemote").activeSelf);
            // The pram keeps rolling without input: the finish plays within 0.3 seconds and the
            // load follows within 2.5 more.
            Play.Do("wait 0.3");
            Assert.True(Play.Printed("[particles] finalTask plays"));
            Play.Do("wait 2.5");
            Assert.True(Play.Printed("Level_Scene (2) loads"));
        }
    }
}
