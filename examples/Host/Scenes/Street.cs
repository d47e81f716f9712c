// Street: the stroller with its wheels and spinning toy at the start of the street (x = 0, the end is x = -100),
// the main camera behind it carrying the UI 3 units in front (bar frame, pedal, settings buttons), the finish spot.
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        public static void Street()
        {
            var cam = Kit.MainCamera(0, 1.5f, -6);
            // ui adds 1.5, the camera's height, to y and places the object at z = -3. It attaches
            // the object to the camera when no parent is given, so the UI rides along with it.
            System.Func<string, float, float, GameObject, GameObject> ui = (n, x, y, p) => Kit.Obj(n, x, 1.5f + y, -3, p ?? cam.gameObject);
            var street = new GameObject("StreetManager").AddComponent<StreetManager>();
            var man = new GameObject("StreetUIManager").AddComponent<StreetUIManager>();
            Kit.Assets(new GameObject("audio_manager_streetview").AddComponent<audio_manager_streetview>(), 3, 3);

            var pram = Kit.Obj("BabyStroller", 0, 0, 0);
            street.BabyStroller = pram.transform;
            street._MainCam = cam;
            street.Wheels = new GameObject[4];
            // i < 2 gives x = -0.5 and even i gives z = -0.35, so Wheel1 sits at (-0.5, -0.35),
            // Wheel2 at (-0.5, 0.35), Wheel3 at (0.5, -0.35) and Wheel4 at (0.5, 0.35), all under
            // the stroller.
            for (int i = 0; i < 4; i++) street.Wheels[i] = Kit.Obj("Wheel" + (i + 1), i < 2 ? -0.5f : 0.5f, 0.25f, i % 2 == 0 ? -0.35f : 0.35f, pram);
            Kit.Obj("PramToy", 0, 1.2f, 0, pram).AddComponent<Rotation>().Speed = 180;

            street.progressbar_frame = ui("ProgressBarFrame", 0, 2.3f, null).transform;
            // The bar is a child of its frame at the same spot; up_pos shares that height and
            // down_pos sits 0.9 lower.
            street.ProgressBar = ui("ProgressBar", 0, 2.3f, street.progressbar_frame.gameObject).transform;
            street.down_pos = ui("down_pos", 0, 1.4f, null).transform;
            street.up_pos = ui("up_pos", 0, 2.3f, null).transform;

            street.pram_remote = ui("PramRemote", 1.7f, -1.2f, null);
            var pedal = ui("Accelerator", 1.7f, -1.2f, street.pram_remote).AddComponent<Accelerator>();
            pedal.gameObject.AddComponent<BoxCollider>().size = new Vector3(0.5f, 0.5f, 0.5f);
            pedal.startHand = ui("StartHand", 1.3f, -1.6f, street.pram_remote);
            // EndHand starts hidden at the pedal's own spot, while StartHand sits 0.4 left of it
            // and 0.4 below it.
            pedal.EndHand = Kit.Hidden(ui("EndHand", 1.7f, -1.2f, street.pram_remote));
            pedal.btn = ui("TyreButton", -1.7f, -1.2f, street.pram_remote);
            var tyre = pedal.btn.AddComponent<Animations>();
            tyre.enabled = false;
            tyre.Tyre = pedal.btn.transform;
            tyre.Tyre_Image = new Texture2D[4];
            for (int i = 0; i < 4; i++) tyre.Tyre_Image[i] = Kit.Tex("Tyre_Image" + i);

            var m = man.gameObject;
            man.MainCamera = cam.gameObject;
            man.FinishCamera = Kit.Obj("FinishCamera", 0, 3, -9).transform;
            man.FinishCamera.eulerAngles = new Vector3(12, 0, 0);
            // The finale particles sit at x = -100, the street's end.
            man.finalTask = Kit.Particles("finalTask", -100, 1, 0);
            // These buttons bypass ui, so their y of 2.9 equals ui's 1.4 + 1.5. The setting button
            // therefore starts on its target, while the level and sound buttons, hidden at the
            // same spot, have targets 0.5 and 1.0 lower.
            man.SettingButton = Kit.Button<ButtonXX>("SettingButton", m, 1.9f, 2.9f, -3, 0.3f, cam.gameObject);
            man.SettingButtonTarget = ui("SettingButtonTarget", 1.9f, 1.4f, null);
            man.LevelButton = Kit.Hidden(Kit.Button<ButtonXX>("LevelButton", m, 1.9f, 2.9f, -3, 0.3f, cam.gameObject));
            man.LevelButtonTarget = ui("LevelButtonTarget", 1.9f, 0.9f, null);
            man.SoundButton = Kit.Hidden(Kit.Button<ButtonXX>("SoundButton", m, 1.9f, 2.9f, -3, 0.3f, cam.gameObject));
            man.SoundButtonTarget = ui("SoundButtonTarget", 1.9f, 0.4f, null);
            Kit.Assets(man);
        }
    }
}
