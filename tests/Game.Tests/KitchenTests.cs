// The kitchen through the host's scene: a tap scoops with input off, the spoon fed to the mouth comes back
// empty and the next tap scoops again.
using System.Linq;
using AIS;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class KitchenTests
    {
        [Fact]
        public void ScoopFeedAndScoopAgain()
        {
            Play.Boot("Kitchen");
            Play.Do("tap Spoone", "wait 0.6");
            Assert.False(InputX.enabled);
            Play.Do("wait 1");
            Assert.True(InputX.enabled);
            Assert.True(Play.Obj("SoupPart").activeSelf);
            Assert.Equal(0.9f, Play.Obj("Soup").transform.localScale.y, 3);
            Play.Do("drag Spoone Mouth");
            Assert.False(Play.Obj("SoupPart").activeSelf);
            Assert.Equal(new Vector3(0.6f, 0.7f, 0), Play.Obj("Spoone").transform.position);
            Play.Do("tap Spoone", "wait 1.6");
            Assert.True(Play.Obj("SoupPart").activeSelf);
            Assert.Equal(2, Play.Log.Count(l => l.Contains("[audio] SFX plays tap")));
        }
    }
}
