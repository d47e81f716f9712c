// The nappy change: openBelt and drag_lanrirel on one manager, the nappy animator with the belts' states, the
// legs animator, the dirty nappy, cotton, new nappy, bin, dirt, progress bar and the settings buttons.
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        public static void Nappy()
        {
            Kit.MainCamera(0, 0, -10);
            // openBelt and drag_lanrirel share this object, which is also the receiver of the
            // three UI buttons.
            var manager = new GameObject("NappyManager");
            var ob = manager.AddComponent<openBelt>();
            var drag = manager.AddComponent<drag_lanrirel>();

            var belts = Kit.Obj("NappyBelts", 0, 0, 0.5f);
            var beltAnim = ob.openNappyAnimater = belts.AddComponent<Animator>();
            // The open and close states carry the behaviours given; isCenterBelt carries two and
            // isLeftClose none.
            beltAnim.AddState("isLeftBelt", 0.5f, null, ScriptableObject.CreateInstance<right_indication>());
            beltAnim.AddState("isRightBelt", 0.5f, null, ScriptableObject.CreateInstance<center_indication>());
            beltAnim.AddState("isCenterBelt", 0.5f, null, ScriptableObject.CreateInstance<openLastbelt>(), ScriptableObject.CreateInstance<chkNappyOpen>());
            beltAnim.AddState("isCenterClose", 0.5f, null, ScriptableObject.CreateInstance<activateIndication2>());
            beltAnim.AddState("isRightClose", 0.5f, null, ScriptableObject.CreateInstance<activateIndication3>());
            beltAnim.AddState("isLeftClose", 0.5f, null);
            var legs = Kit.Obj("Legs", 0, -3, 0.5f);
            ob.LegsUpAnimater = legs.AddComponent<Animator>();
            ob.LegsUpAnimater.AddState("isLegsUp", 0.5f, null, ScriptableObject.CreateInstance<legsSwipe>());
            ob.LegsUpAnimater.AddState("isNormalPos", 0, null, ScriptableObject.CreateInstance<NormalPos>());
            // The swipe target is a hidden 0.8 box under the legs, 1 above them.
            ob.legsSwipPosition = Kit.Hidden(Kit.Box("LegsUp_SwipPosition", 0, -2, 0, 0.8f, legs));

            // A close name with a space must be quoted in a command, as in tap "RightBelt _Close".
            string[] open = { "LeftBelt", "RightBelt", "CenterBelt" }, close = { "CenterBelt_Close", "RightBelt _Close", "LeftBelt _Close" };
            // Closing runs in reverse order over the same three spots: open i = 0 is LeftBelt at
            // (-1.5, 0.5), close i = 0 is CenterBelt_Close at (0, 1.2).
            float[] ox = { -1.5f, 1.5f, 0 }, oy = { 0.5f, 0.5f, 1.2f }, cx = { 0, 1.5f, -1.5f }, cy = { 1.2f, 0.5f, 0.5f };
            var refNappy = Kit.Obj("_Ref_dNappy", 0, 0, 0);
            ob.indication = new GameObject[3];
            ob.close_indication = new GameObject[3];
            for (int i = 0; i < 3; i++)
            {
                // Open boxes lie at z 0 and the close boxes 0.5 nearer the camera at the same x
                // and y; each hint is 0.5 above its box and 0.3 nearer.
                Kit.Box(open[i], ox[i], oy[i], 0, 0.5f, belts);
                ob.indication[i] = Kit.Obj(open[i] + "_indication", ox[i], oy[i] + 0.5f, -0.3f, belts);
                Kit.Box(close[i], cx[i], cy[i], -0.5f, 0.5f, refNappy);
                ob.close_indication[i] = Kit.Obj(close[i] + "_indication", cx[i], cy[i] + 0.5f, -0.8f, refNappy);
                // Only the first hint of each set stays visible: LeftBelt_indication, and
                // CenterBelt_Close_indication under the reference nappy.
                if (i > 0) { Kit.Hidden(ob.indication[i]); Kit.Hidden(ob.close_indication[i]); }
            }
            // Hiding the parent makes every close box and hint inactive until _Ref_dNappy is
            // shown.
            drag._Ref_dNappy = Kit.Hidden(refNappy);

            // The dirty nappy is a unit box named nappy at the origin, with its parts as a child.
            ob.dirltyNappy = Kit.Box("nappy", 0, 0, 0, 1f);
            ob.dirlty_nappy_parts = Kit.Obj("dirlty_nappy_parts", 0, 0, 0, ob.dirltyNappy);
            ob.dirltyNappy_ind = Kit.Hidden(Kit.Obj("dirltyNappy_ind", 0, 0.8f, -0.3f));
            ob.Dirlty = Kit.Hidden(Kit.Obj("Dirlty", 0, -0.2f, 0.2f));
            ob.dirltyPoint = Kit.Obj("dirltyPoint", 0, -0.2f, 0.2f, ob.Dirlty);
            drag.dirltyPosition_end_ind = Kit.Obj("dirltyPosition_end_ind", 0, -0.2f, -0.3f);

            ob.dustBin = Kit.Obj("dustBin", 5, -3, 0);
            ob.dustbin_Pivot = Kit.Obj("dustbin_Pivot", 5, -2.6f, 0, ob.dustBin);
            ob.dustbinTempPos = Kit.Obj("dustbinTempPos", 5, -2, 0);
            // No field keeps the holder; the cotton is its child but is placed at world (3, 2.5,
            // 0), where cotton_ref marks its rest spot.
            var holder = Kit.Obj("CottonHolder", 5.79f, -3.242f, 0.03f);
            ob.cotton = Kit.Box("cotton", 3, 2.5f, 0, 0.6f, holder);
            ob.cotton_ref = Kit.Obj("cotton_ref", 3, 2.5f, 0);
            ob.open_nappy = Kit.Box("openNappy", -4, -2.5f, 0, 1f);
            ob.ref_openNappy = Kit.Obj("ref_openNappy", -4, -2.5f, 0);
            ob.nappyPosition = Kit.Obj("nappyPosition", 0, 0, 0);
            ob.nappy_startPos_ind = Kit.Obj("nappy_startPos_ind", -4, -2.5f, -0.3f);
            ob.swapStartPosition = Kit.Obj("swapStartPosition", 0, -2, -0.3f);
            ob.SwipeIndication = Kit.Hidden(Kit.Obj("SwipeIndication", 0, -2, -0.3f));
            drag.Cutton_hand_indication = Kit.Hidden(Kit.Obj("Cutton_hand_indication", 3, 2.5f, -0.3f));
            // The three boxes a drag may move: the dirty nappy, the cotton and the new nappy.
            drag.dragableObjects = new[] { ob.dirltyNappy, ob.cotton, ob.open_nappy };

            ob.progressBar = Kit.Obj("progressBar", 0, 5, 0);
            // The bar's _CutOff starts at 0; show prints this value whenever the material has that
            // property.
            ob.progressBar.GetComponent<Renderer>().material.SetFloat("_CutOff", 0);
            var bar = ob.progressBar.AddComponent<progressBarManager>();
            bar.MainProgressBar = ob.progressBar.transform;
            bar.progress_bar = ob.progressBar;
            // The progress markers run from y 5 up to y 7.5 at x 0.
            drag.startPosition_progress = Kit.Obj("startPosition_progress", 0, 5, 0);
            drag.endPosition_progress = Kit.Obj("endPosition_progress", 0, 7.5f, 0);

            ob.uiParrent = Kit.Obj("uiParrent", 0, 0, 0);
            // Three buttons under uiParrent at (-6.5, 4.5): SettingButton at z 0 in front, Option
            // and Sound behind at z 0.5; the _ref spots step 0.9 down.
            ob.uiButton = new[] {
                Kit.Button<ButtonArgXX>("SettingButton", manager, -6.5f, 4.5f, 0, 0.6f, ob.uiParrent),
                Kit.Button<ButtonArgXX>("Option", manager, -6.5f, 4.5f, 0.5f, 0.6f, ob.uiParrent),
                Kit.Button<ButtonArgXX>("Sound", manager, -6.5f, 4.5f, 0.5f, 0.6f, ob.uiParrent) };
            ob._ref_OptionButton = Kit.Obj("_ref_OptionButton", -6.5f, 3.6f, 0);
            ob._ref_SoundButton = Kit.Obj("_ref_SoundButton", -6.5f, 2.7f, 0);

            ob.levelCompletionPartical = Kit.Particles("levelCompletionPartical", 0, 0, -1);
            ob.smallTaskPartical = Kit.Particles("smallTaskPartical", 0, 0, -1);
            ob.DirltyCleanPartical = Kit.Particles("DirltyCleanPartical", 0, -0.2f, -1);
            ob.NewNappyPartical = Kit.Particles("NewNappyPartical", 0, 0, -1);
            ob.NewNappyPartical1 = Kit.Particles("NewNappyPartical1", 0, 0, -1);
            // Fills only openBelt's empty asset fields, with five clips per AudioClip[];
            // drag_lanrirel keeps just what was wired above.
            Kit.Assets(ob, 5);
        }
    }
}
