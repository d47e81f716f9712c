// The single-purpose components. Parts: the pointer drags, a UIButtonXX on a dragged piece, the password field.
// PartsIntro: what runs by itself from the start (intro camera, blend shape, button frames, the toy's end with input
// off) and slider_demo, whose A key shows that input gate. PartsLift: valsato_drag_manager moves whatever is
// pressed with the pointer. PartsNav: navmesh prints every frame.
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        public static void Parts()
        {
            Kit.MainCamera(0, 0, -6.3f); // its near plane lies at z = -6, where drag pins its object
            Kit.Obj("Top", 0, 3, 0);
            Kit.Obj("Right", 4, 1, 0);
            Kit.Obj("Corner", 0.15f, -0.1f, -6);
            var d3 = Kit.Box("Drag3D", -4, -2, 0, 0.6f).AddComponent<Drag3D>();
            d3.Clamp_Y_Min = -2; d3.Clamp_Y_Max = 1;
            var ds = Kit.Box("dragScript", -2.4f, -2, 0, 0.6f).AddComponent<dragScript>();
            ds.Clamp_Y_Min = -2; ds.Clamp_Y_Max = 0.5f;
            var dw = Kit.Box("Welvonia", -0.8f, -2, 0, 0.6f).AddComponent<Drag3D_Welvonia>();
            dw.Clamp_Y_Min = -2; dw.Clamp_Y_Max = 2;
            Kit.Box("RayDrag", 0, 0.1f, -6, 0.02f).AddComponent<drag>();
            Kit.Box("Stepper", 0.8f, -2, 0, 0.6f).AddComponent<NewBehaviourScript>();
            var ui = new GameObject("UIManagerRoom").AddComponent<UIManagerRoom>();
            var levelDrag = Kit.Button<UIButtonXX>("Level", ui.gameObject, 2.4f, -2, 0, 0.6f).AddComponent<Drag3D>();
            levelDrag.Clamp_Y_Min = -2; levelDrag.Clamp_Y_Max = 3;
            var field = new GameObject("Password").AddComponent<InputField>();
            field.gameObject.AddComponent<input_field>().mainInputField = field;
        }

        public static void PartsIntro()
        {
            var intro = new GameObject("Intro").AddComponent<cam_movement>();
            intro.cam = Kit.MainCamera(0, 1, -10, 0, 0, 0, "Camera");
            intro.ui_cam = new GameObject("UICamera").AddComponent<Camera>();
            intro.cam_first_pos = Kit.Obj("CamFirst", 0, 2, -8).transform;
            intro.cam_last_pos = Kit.Obj("CamLast", 0, 6, 8).transform;
            var face = new GameObject("Face");
            face.AddComponent<SkinnedMeshRenderer>();
            face.AddComponent<AnimateBlendShapes>().curve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 0.5f));
            var frames = new GameObject("BtnManager").AddComponent<BtnManager>();
            frames.btn = Kit.Obj("Btn", -2, 0, 0);
            frames.btnTexture = new Texture[4];
            for (int i = 0; i < 4; i++) frames.btnTexture[i] = Kit.Tex("frame" + i);
            frames.StartCoroutine(frames.BtnMove()); // for another script to start; none here does, so the scene starts it once
            var toy = Kit.Obj("Toy", 2, 0, 0);
            toy.AddComponent<ToyController>();
            var anim = toy.AddComponent<Animator>();
            anim.AddState("isAnimationReady", 1, "ToyEndedHere", ScriptableObject.CreateInstance<ToyStopBehaviour>());
            anim.AddState("isAnimationToBeEnd", 1, null, ScriptableObject.CreateInstance<ToyEndBehaviour>());
            anim.SetBool("isAnimationReady", true); // the toy plays from the start
            var demo = new GameObject("SliderDemo").AddComponent<slider_demo>();
            demo.img = new GameObject("Radial").AddComponent<Image>();
            demo.img.fillAmount = 0;
            demo.mainSlider = new GameObject("Volume").AddComponent<Slider>();
            demo.mainSlider.value = 1;
            demo.source = Kit.Source("Music", demo.gameObject);
            demo.t1 = new GameObject("Toggle1").AddComponent<Toggle>();
            demo.t1.isOn = true;
            demo.t2 = new GameObject("Toggle2").AddComponent<Toggle>();
            demo.g1 = new GameObject("Toggles").AddComponent<ToggleGroup>();
        }

        public static void PartsLift()
        {
            Kit.MainCamera(0, 0, -10);
            new GameObject("DragManager").AddComponent<valsato_drag_manager>();
            Kit.Box("Cube", -1, 0, 0, 1);
            Kit.Box("Ball", 1, 0, 0, 1);
        }

        public static void PartsNav()
        {
            Kit.MainCamera(0, 0, -10);
            var agent = Kit.Obj("Agent", -3, 0, 0);
            agent.AddComponent<NavMeshAgent>();
            agent.AddComponent<navmesh>().dest = Kit.Obj("Destination", 3, 0, 0).transform;
        }
    }
}
