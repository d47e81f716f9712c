// The room's finger grabs, and GameManager's persistent object, duplicate and redirect rules.
using PRIDALIN.Promotion;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class RoomTests
    {
        [Fact]
        public void GrabTurnsOnThatHandsIkClampsTheHandleAndReleaseResets()
        {
            // Every test first boots the Room scene through the Play helper, so static flags and
            // scene objects start from that scene's setup.
            Play.Boot("Room");
            // Pressing the left handle and then moving to the right handle's spot drags the left
            // handle there, and the next line checks that it follows the pointer exactly.
            Play.Do("press LeftFingerGrabObj", "move RightFingerGrabObj");
            var handle = Play.Obj("LeftFingerGrabObj").transform;
            Assert.Equal(Play.Obj("RightFingerGrabObj").transform.position, handle.position);
            // Dragging onto Level and waiting 0.2 seconds starts the grab: only the left IK flag
            // turns on, and the handle's local position is held at (-0.04, 0.65) to three
            // decimals.
            Play.Do("move Level", "wait 0.2");
            Assert.True(IKManager.isIKLeft);
            Assert.False(IKManager.isIKRight);
            Assert.Equal(-0.04f, handle.localPosition.x, 3);
            Assert.Equal(0.65f, handle.localPosition.y, 3);
            var anim = Play.Obj("Character").GetComponent<Animator>();
            // While the grab lasts, the left-hand IK weight is 0.3 and its target is LeftTarget's
            // world position.
            Assert.Equal(0.3f, anim.GetIKPositionWeight(AvatarIKGoal.LeftHand));
            Assert.Equal(Play.Obj("LeftTarget").transform.position, anim.GetIKPosition(AvatarIKGoal.LeftHand));
            // Release clears the left flag, sets the weight back to 0 and returns the handle to
            // world position (-0.26, 0.64, 0).
            Play.Do("release");
            Assert.False(IKManager.isIKLeft);
            Assert.Equal(0f, anim.GetIKPositionWeight(AvatarIKGoal.LeftHand));
            Assert.Equal(new Vector3(-0.26f, 0.64f, 0), handle.position);
            // With no grab active, a tap on Level loads Level_Scene.
            Play.Do("tap Level");
            Assert.Equal("Level_Scene", Application.loadedLevelName);
        }

        [Fact]
        public void TheFirstPersistentObjectStaysAndAReloadedCopyRemovesItsOwn()
        {
            Play.Boot("Room");
            int homeViews = PRIDALINExitPopupInteraction.HomeViewStartedCount;
            var first = Play.Obj("GameManager");
            Application.LoadLevel("Main_Scene");
            Engine.Run(0.1f);
            // Unity's overloaded != null is false for a destroyed object, so this shows the first
            // GameManager survived the load and the new scene's copy was the one removed.
            Assert.True(first != null);
            Assert.Single(Engine.Objects, o => o.name == "GameManager");
            Assert.Equal(homeViews + 1, PRIDALINExitPopupInteraction.HomeViewStartedCount);
        }

        [Fact]
        public void WithoutThePromotionSingletonHomeGoesToSceneZeroFirst()
        {
            Play.Boot("Room");
            // Clearing the singleton before loading Main_Scene sends the load to scene index 0
            // instead.
            PRIDALINPromotion.Instance = null;
            Application.LoadLevel("Main_Scene");
            Engine.Run(0.1f);
            Assert.Equal(0, Application.loadedLevel);
        }
    }
}
