// The single-purpose components in their host scenes: Parts, PartsIntro, PartsLift and PartsNav.
using AIS;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class PartsTests
    {
        static Vector3 At(string name) { return Play.Obj(name).transform.position; }

        [Fact]
        public void ClampedDragsFollowThePointerWithYKeptInTheirClamp()
        {
            Play.Boot("Parts");
            // Each object is dragged to Top, yet each ends at a different y (1, 0.5 and 2) with x
            // and z at 0, the y its clamp allows.
            Play.Do("drag Drag3D Top", "drag dragScript Top", "drag Welvonia Top");
            Assert.Equal(new Vector3(0, 1, 0), At("Drag3D"));
            Assert.Equal(new Vector3(0, 0.5f, 0), At("dragScript"));
            Assert.Equal(new Vector3(0, 2, 0), At("Welvonia"));
        }

        [Fact]
        public void DragPutsItsObjectOnThePointersRayAtZMinus6()
        {
            Play.Boot("Parts");
            // Dragging to Corner leaves RayDrag at z = -6 with x 0.15 and y -0.1 on the pointer's
            // ray.
            Play.Do("drag RayDrag Corner");
            Assert.Equal(new Vector3(0.15f, -0.1f, -6), At("RayDrag"));
        }

        [Fact]
        public void StepperMovesAtMostOneUnitAFrameTowardThePointer()
        {
            Play.Boot("Parts");
            Vector3 start = At("Stepper");
            Play.Do("drag Stepper Top 2"); // three drag frames
            // Three frames at one unit each give a distance of exactly 3; a plain drag then ends
            // on Top itself.
            Assert.Equal(3f, Vector3.Distance(start, At("Stepper")), 3);
            Play.Do("drag Stepper Top");
            Assert.Equal(At("Top"), At("Stepper"));
        }

        [Fact]
        public void UIButtonReleasedAfterMovingSendsNothingATapSends()
        {
            Play.Boot("Parts");
            // A press on Level released over Right leaves the scene as Parts; only a tap loads
            // Level_Scene.
            Play.Do("drag Level Right");
            Assert.Equal("Parts", Application.loadedLevelName);
            Play.Do("tap Level");
            Assert.Equal("Level_Scene", Application.loadedLevelName);
        }

        [Fact]
        public void PasswordFieldMasksWithDollarStoresDollarAsHashAndLogsItMaskedAtTheEnd()
        {
            Play.Boot("Parts");
            // a$b is typed after 0.1 s: the '$' is stored as '#', every character shows as '$',
            // the last logged line is the mask and the stored text is never printed.
            Play.Do("wait 0.1", "type Password a$b");
            var field = Play.Obj("Password").GetComponent<UnityEngine.UI.InputField>();
            Assert.Equal("a#b", field.text);
            Assert.Equal("$$$", field.displayedText);
            Assert.Equal("$$$", Play.Log[Play.Log.Count - 1]);
            Assert.False(Play.Printed("a#b"));
        }

        [Fact]
        public void IntroCameraMovesAndTurnsWhileTheUICameraIsOffUntil2_5s()
        {
            Play.Boot("PartsIntro");
            // UICamera is still off at 2.4 s and on at 2.6 s; by 3.1 s the camera sits on CamLast,
            // turned to (44, 180, 0).
            Play.Do("wait 2.4");
            Assert.False(Play.Obj("UICamera").activeSelf);
            Play.Do("wait 0.2");
            Assert.True(Play.Obj("UICamera").activeSelf);
            Play.Do("wait 0.5");
            Assert.Equal(At("CamLast"), At("Camera"));
            Assert.Equal(new Vector3(44, 180, 0), Play.Obj("Camera").transform.eulerAngles);
        }

        [Fact]
        public void BlendWeightIsTheCurveTimes100()
        {
            Play.Boot("PartsIntro");
            var face = Play.Obj("Face").GetComponent<SkinnedMeshRenderer>();
            // The weight is between 20 and 30 at 0.5 s and exactly 50 at 1.5 s, so the curve reads
            // 0.5 there.
            Play.Do("wait 0.5");
            Assert.InRange(face.GetBlendShapeWeight(0), 20, 30);
            Play.Do("wait 1");
            Assert.Equal(50f, face.GetBlendShapeWeight(0));
        }

        [Fact]
        public void BtnManagerShowsTextures1To3TwoSecondsApart()
        {
            Play.Boot("PartsIntro");
            var btn = Play.Obj("Btn").GetComponent<Renderer>();
            // The texture is frame1 at 1.9 s, frame2 at 2.1 s and frame3 at 4.1 s, so the swaps
            // fall just after 2 s and 4 s.
            Play.Do("wait 1.9");
            Assert.Equal("frame1", btn.sharedMaterial.mainTexture.name);
            Play.Do("wait 0.2");
            Assert.Equal("frame2", btn.sharedMaterial.mainTexture.name);
            Play.Do("wait 2");
            Assert.Equal("frame3", btn.sharedMaterial.mainTexture.name);
        }

        [Fact]
        public void ToyEndTurnsInputOffEndsTheToy3sLaterAndTurnsInputOnAt4_5s()
        {
            Play.Boot("PartsIntro");
            // Key A comes at 1.1 s: the toy leaves isAnimationReady and the radial fill is 0;
            // isAnimationToBeEnd is entered between 3.9 and 4.1 s, about 3 s later, and input, off
            // then, returns by 5.6 s.
            Play.Do("wait 1.1", "key A");
            Assert.True(Play.Printed("Toy leaves isAnimationReady"));
            Assert.Equal(0f, Play.Obj("Radial").GetComponent<UnityEngine.UI.Image>().fillAmount);
            Play.Do("wait 2.8");
            Assert.False(Play.Printed("Toy enters isAnimationToBeEnd"));
            Play.Do("wait 0.2");
            Assert.True(Play.Printed("Toy enters isAnimationToBeEnd"));
            Assert.False(Play.Obj("Toy").GetComponent<Animator>().GetBool("isAnimationReady"));
            Assert.False(InputX.enabled);
            Play.Do("wait 1.5");
            Assert.True(InputX.enabled);
        }

        [Fact]
        public void SliderSetsTheVolumeOneToggleStaysOnAndAGrowsTheFill()
        {
            Play.Boot("PartsIntro");
            // Under the toggle group's rules, turning Toggle2 on turns Toggle1 off, and turning
            // Toggle2 off again is refused while it is the only one on.
            Play.Do("wait 0.1", "set Volume 0.25", "set Toggle2 true", "set Toggle2 false");
            Assert.Equal(0.25f, Play.Obj("Music").GetComponent<AudioSource>().volume);
            Assert.True(Play.Printed("toggle 2 true :True"));
            Assert.False(Play.Obj("Toggle1").GetComponent<UnityEngine.UI.Toggle>().isOn);
            Assert.True(Play.Obj("Toggle2").GetComponent<UnityEngine.UI.Toggle>().isOn);
            Play.Do("wait 6", "key A", "key A"); // after the toy's input gate
            // Each of the two A presses adds one frame's deltaTime to the fill, compared to five
            // decimals.
            Assert.Equal(2 * Time.deltaTime, Play.Obj("Radial").GetComponent<UnityEngine.UI.Image>().fillAmount, 5);
        }

        [Fact]
        public void LiftManagerMovesThePressedObjectWithThePointerAndPutsItBackOnRelease()
        {
            Play.Boot("PartsLift");
            var cube = Play.Obj("Cube").transform;
            Vector3 start = cube.position;
            // The cube follows the pointer onto Ball while pressed and is back at its start once
            // released.
            Play.Do("press Cube", "move Ball");
            Assert.Equal(At("Ball"), cube.position);
            Play.Do("release");
            Assert.Equal(start, cube.position);
        }

        [Fact]
        public void NavAgentGoesToTheDestinationOnlyOnSpace()
        {
            Play.Boot("PartsNav");
            // At 0.5 s the agent still stands at (-3, 0, 0) with bdgfvdsg printed; Space then
            // sends it to Destination within 2 s.
            Play.Do("wait 0.5");
            Assert.Equal(new Vector3(-3, 0, 0), At("Agent"));
            Assert.True(Play.Printed("bdgfvdsg"));
            Play.Do("key Space", "wait 2");
            Assert.Equal(At("Destination"), At("Agent"));
        }
    }
}
