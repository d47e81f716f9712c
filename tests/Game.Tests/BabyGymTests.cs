// The baby gym through the host: the intro locks input, then the five toys open the panel and mark the level button.
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class BabyGymTests
    {
        [Fact]
        public void FiveToysOpenThePanelAndMarkTheLevelButton()
        {
            Play.Boot("BabyGym");
            Play.Do("wait 1", "tap toy_1");
            Assert.False(Play.Printed("toy_1Particle plays"));
            Play.Do("wait 2.4", "tap toy_1", "wait 3.5", "tap Toy_2", "wait 1");
            Assert.True(Play.Obj("hanging_toy_2").activeSelf);
            Assert.False(Play.Obj("toy_3").GetComponent<Collider>().enabled);
            Play.Do("wait 3.5", "tap Toy_3", "wait 4.5", "tap Toy_4", "wait 4.5", "tap Toy_5", "wait 4.5");
            Assert.True(Play.Printed("FinalTask plays"));
            Assert.Equal("Zooming_Shader", Play.Obj("LevelButton").GetComponent<Renderer>().sharedMaterial.shader.name);
            Play.Do("tap LevelButton");
            Assert.True(Play.Printed("[scene] Level_Scene (2) loads"));
        }
    }
}
