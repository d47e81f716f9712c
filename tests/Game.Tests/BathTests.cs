// The bath through the host's scene: fill the tub, soap, shower and towel the face, the level ends and scene 2
// loads; the settings' Sound button reaches BathMain_Script.Action.
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class BathTests
    {
        [Fact]
        public void FillSoapShowerTowelThenLevelLoads()
        {
            Play.Boot("Bath");
            // Tapping nul3 then nul2 and waiting 2.5 s must not play TapParticle2, and the water
            // must stand at local y 0.2, compared to two decimal places.
            Play.Do("tap nul3", "tap nul2", "wait 2.5");
            Assert.False(Play.Printed("TapParticle2 plays"));
            Assert.Equal(0.2f, Play.Obj("Water").transform.localPosition.y, 2);
            Play.Do("drag Soap1 face_body");
            // After the drag, the soap sits exactly at (-1.6, -1.4, 0.5) in world space.
            Assert.Equal(new Vector3(-1.6f, -1.4f, 0.5f), Play.Obj("Soap1").transform.position);
            Play.Do("rub Soap1 face_body 50", "wait 2.5", "rub showerPiot soapBubblePosition 180");
            Assert.True(Play.Printed("DropsParticle plays"));
            Assert.True(Play.Obj("SoapParticle").GetComponent<Renderer>().sharedMaterial.color.a <= 0);
            Play.Do("rub Soap3 facePoint_shoap3 30", "wait 6");
            Assert.True(Play.Printed("LevelCompleteParticle plays"));
            // LevelCompleteParticle has played within the 6 s wait, but the scene load comes only
            // after a further 0.5 s.
            Assert.False(Play.Printed("Level_Scene (2) loads"));
            Play.Do("wait 0.5");
            Assert.True(Play.Printed("Level_Scene (2) loads"));
        }

        [Fact]
        public void SoundButtonTurnsTheSoundOff()
        {
            Play.Boot("Bath");
            Play.Do("tap Setting", "wait 0.5", "tap Sound");
            // The Sound button clears AudioManager's SoundState and swaps the button's shared
            // material for one named soundoff.
            Assert.False(AudioManager.Instance.SoundState);
            Assert.Equal("soundoff", Play.Obj("Sound").GetComponent<Renderer>().sharedMaterial.name);
        }
    }
}
