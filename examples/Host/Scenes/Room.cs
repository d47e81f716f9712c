// The room: the character's Animator with IKManager and its two hand targets, the two finger-grab handles
// under their parent, and the Level button.
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        public static void Room()
        {
            Kit.MainCamera(-0.17f, 0.64f, -1.5f);
            var character = Kit.Obj("Character", 0, 0.4f, 0.5f);
            character.AddComponent<Animator>();
            var ik = character.AddComponent<IKManager>();
            ik.LeftTarget = Kit.Obj("LeftTarget", -0.3f, 0.7f, 0.4f);
            ik.RightTarget = Kit.Obj("RightTarget", 0.3f, 0.7f, 0.4f);
            var grabs = Kit.Obj("FingerGrabs", 0, 0, 0.5f);
            Kit.Box("LeftFingerGrabObj", -0.26f, 0.64f, 0, 0.08f, grabs).AddComponent<DragManagerRoom>();
            Kit.Box("RightFingerGrabObj", -0.08f, 0.64f, 0, 0.08f, grabs).AddComponent<DragManagerRoom>();
            var ui = new GameObject("UIManagerRoom").AddComponent<UIManagerRoom>();
            Kit.Button<ButtonXX>("Level", ui.gameObject, 0.3f, 1.0f, 0, 0.15f);
        }
    }
}
