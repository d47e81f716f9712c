// The bath: the taps nul2 / nul3 over the tub and its water, the baby lowered into the tub, the soap, shower and
// towel with their rest spots (at the depths the drag gives them), the face points, particles, hints and the settings buttons.
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        public static void Bath()
        {
            Kit.MainCamera(0, 0, -4);
            var bath = new GameObject("BathMain").AddComponent<BathMain_Script>();
            var g = bath.gameObject;
            // No field keeps the Tub; Water is its child, 0.1 above it.
            bath.water = Kit.Obj("Water", 0, -0.9f, 1, Kit.Obj("Tub", 0, -1, 1));
            // The taps are boxes so that a tap command has a collider centre to aim at; nul3 is on
            // the right (x 1.2), nul2 on the left.
            bath.null3 = Kit.Box("nul3", 1.2f, -0.6f, 1);
            bath.null2 = Kit.Box("nul2", -1.2f, -0.6f, 1);
            bath.waterPartical = Kit.Particles("WaterParticle", 0, -0.5f, 1);
            Kit.Hidden(bath.waterPartical.gameObject);
            bath.tapParltical1 = Kit.Particles("TapParticle1", 1.2f, -0.6f, 1);
            bath.tapParltical2 = Kit.Particles("TapParticle2", -1.2f, -0.6f, 1);
            // The hint sits 0.3 above nul3 and 0.1 nearer the camera, which looks along +z from z
            // -4.
            bath.handInd = Kit.Obj("HandInd", 1.2f, -0.3f, 0.9f);

            bath.baby = Kit.Obj("Baby", 0, 1.2f, 1.2f);
            bath.anim = bath.baby.AddComponent<Animator>();
            bath.anim.AddState("isLaughing", 0, null);
            bath.anim.AddState("isSee", 0, null);
            // The runtime reference is 1 unit below the baby's start, at the same depth.
            bath.babyRef_runtime = Kit.Obj("babyRef_runtime", 0, 0.2f, 1.2f);
            bath.face_body = Kit.Obj("face_body", 0, 0.5f, 1.2f);
            bath.soapBubblePosition = Kit.Obj("soapBubblePosition", 0, 0.5f, 1.2f);
            bath.facePoint_shoap3 = Kit.Obj("facePoint_shoap3", 0, 0.5f, 1.2f);

            // Each soap's Ref marker shares its start point; a drag keeps the pressed object's
            // depth, so Soap1 moves at z 0.5 and Soap3 at z 1.7.
            bath.shoap1 = Kit.Box("Soap1", -1.6f, -1.4f, 0.5f);
            bath.shoap1_ref = Kit.Obj("Soap1Ref", -1.6f, -1.4f, 0.5f);
            bath.soap3 = Kit.Box("Soap3", 1.6f, -1.4f, 1.7f);
            bath.shoap3_ref = Kit.Obj("Soap3Ref", 1.6f, -1.4f, 1.7f);
            bath.shower = Kit.Box("showerPiot", 2.2f, 1.2f, 0.5f);
            // Unlike the soaps, the shower's reference is away from its start: 0.6 left and 1
            // lower.
            bath.ShowerRef = Kit.Obj("ShowerRef", 1.6f, 0.2f, 0.5f);
            // ShowerWater is a hidden child of the shower, so it travels with the shower when that
            // is dragged.
            bath.ShowerWater = Kit.Particles("ShowerWater", 2.2f, 1, 0.5f, bath.shower);
            Kit.Hidden(bath.ShowerWater.gameObject);
            bath.soapHandInd = Kit.Hidden(Kit.Obj("SoapHandInd", -1.6f, -1.2f, 0.4f));
            bath.showerIndication = Kit.Hidden(Kit.Obj("ShowerIndication", 1.6f, 0.4f, 0.4f));
            bath.soap3HandInd = Kit.Hidden(Kit.Obj("Soap3HandInd", 1.6f, -1.2f, 1.6f));

            bath.bubble_particale = Kit.Particles("BubbleParticle", 0, 0.5f, 1.1f);
            bath.soapParticale = Kit.Particles("SoapParticle", 0, 0.5f, 1.1f);
            bath.DropsPartical = Kit.Particles("DropsParticle", 0, 0.5f, 1.1f);
            bath.StongeParticale = Kit.Particles("StongeParticle", 0, 0, 1);
            bath.levelComplitionParticale = Kit.Particles("LevelCompleteParticle", 0, 0, 1);

            bath.uiParent = Kit.Obj("UI", 0, 0, 0);
            bath.uiButton = new GameObject[3];
            string[] names = { "Setting", "Menu", "Sound" };
            // Setting sits at z 0, with Menu and Sound stacked behind it at z 0.5 under the UI
            // parent; each sends to the bath object.
            for (int i = 0; i < 3; i++) bath.uiButton[i] = Kit.Button<ButtonArgXX>(names[i], g, -1.2f, 1.2f, i == 0 ? 0 : 0.5f, 0.4f, bath.uiParent);
            // The option and sound spots step 0.5 down from the buttons' y of 1.2.
            bath._ref_OptionButton = Kit.Obj("OptionButtonRef", -1.2f, 0.7f, 0);
            bath._ref_SoundButton = Kit.Obj("SoundButtonRef", -1.2f, 0.2f, 0);

            // Only these three boxes are listed as draggable: the shower, Soap1 and Soap3.
            g.AddComponent<DragScript>().dragableObjects = new[] { bath.shower, bath.shoap1, bath.soap3 };
            Kit.Assets(bath);
        }
    }
}
