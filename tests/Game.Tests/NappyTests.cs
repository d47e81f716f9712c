// The nappy change through the host's scene: the whole change fills the bar to 3/3 and loads scene 2, and the
// dirty nappy left on the bin spot ends the first step only once.
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class NappyTests
    {
        /// <summary>
        /// Opens the three belts in order, then swipes the legs up, waiting a second after each
        /// stage; both tests start from here.
        /// </summary>
        static readonly string[] OpenAndSwipe = { "tap LeftBelt", "tap RightBelt", "tap CenterBelt", "wait 1", "tap LegsUp_SwipPosition", "wait 1" };

        [Fact]
        public void ChangeFillsTheBarAndLoadsLevelScene()
        {
            // A fresh preferences file, so nothing saved by another test changes the bar.
            Play.Boot("Nappy");
            Play.Do(OpenAndSwipe);
            Play.Do("drag nappy dustbinTempPos", "wait 3", "rub cotton dirltyPoint 40 0.06", "wait 3");
            // The rubbing has driven the dirt's own material alpha below zero.
            Assert.True(Play.Obj("Dirlty").GetComponent<Renderer>().material.color.a < 0);
            // Two of the three steps are done, so the bar's _CutOff reads 0.666 to three places.
            Assert.Equal(0.666f, Play.CutOff("progressBar"), 3);
            Play.Do("drag openNappy nappyPosition", "wait 2", "tap CenterBelt_Close", "wait 1", "tap \"RightBelt _Close\"", "wait 1", "tap \"LeftBelt _Close\"", "wait 5");
            Assert.Equal(1f, Play.CutOff("progressBar"));
            // The scene does not load as soon as the bar is full; it loads two seconds later.
            Assert.False(Play.Printed("Level_Scene (2) loads"));
            Play.Do("wait 2");
            Assert.True(Play.Printed("Level_Scene (2) loads"));
        }

        [Fact]
        public void DirtyNappyOnTheBinSpotEndsTheFirstStepOnce()
        {
            Play.Boot("Nappy");
            Play.Do(OpenAndSwipe);
            Play.Do("drag nappy dustbinTempPos", "wait 2");
            Assert.True(drag_lanrirel.isFirstToolComplete);
            Assert.True(Play.Obj("cotton").GetComponent<BoxCollider>().enabled);
            Assert.Equal(0.3333f, Play.CutOff("progressBar"));
            // Five more seconds with the nappy resting on the spot leave the bar and ProgressID
            // unchanged, so the step ends only once.
            Play.Do("wait 5");
            Assert.Equal(0.3333f, Play.CutOff("progressBar"));
            Assert.Equal(1, progressBarManager.ProgressID);
        }
    }
}
