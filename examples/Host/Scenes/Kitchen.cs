// The kitchen: the spoon "Spoone" with its soup part, the soup bowl, the spoon and food hints, the UI, the
// baby's animator and its mouth trigger, and the sound manager's tap.
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        public static void Kitchen()
        {
            var cam = Kit.MainCamera(0, 1, -3);
            var baby = Kit.Obj("Baby", 0, 1.2f, 0.5f);
            var anim = baby.AddComponent<Animator>();
            anim.AddState("isDragging", 0, null);
            anim.AddState("IsSpoonPicked", 1.5f, null);
            baby.AddComponent<AnimationManagerKitchen>().anim = anim;
            Kit.Box("Mouth", 0, 1.4f, 0, 0.3f, baby).AddComponent<MouthTrigger>().GetComponent<BoxCollider>().isTrigger = true;
            var spoon = Kit.Box("Spoone", 0.6f, 0.7f, 0);
            var drag = spoon.AddComponent<DragHandlerKitchen>();
            drag.spoon = spoon;
            drag.cam = cam;
            drag.soup = Kit.Obj("Soup", -0.3f, 0.6f, 0.3f);
            drag.soupPart = Kit.Hidden(Kit.Obj("SoupPart", 0.6f, 0.75f, 0, spoon));
            drag.SpoonInd = Kit.Obj("SpoonInd", 0.6f, 0.9f, -0.1f);
            drag.IndicateFood = Kit.Hidden(Kit.Obj("IndicateFood", 0, 1.6f, -0.1f));
            drag.UI = Kit.Obj("UI", 0, 0, 0);
            Kit.Assets(new GameObject("SoundManager").AddComponent<SoundManagerKitchen>());
        }
    }
}
