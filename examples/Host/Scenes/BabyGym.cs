// BabyGym: the baby under the gym with its hanging toys, the tortoise, bee, sun, keys and lion, the toy
// buttons on the panel and the settings buttons; everything lies in the plane z = 0 seen by the camera's last pose.
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// Builds the gym scene and wires it into the gym, UI and sound managers; Kit.Obj sets each
        /// world position after parenting, so a child's coordinates below are world ones.
        /// </summary>
        public static void BabyGym()
        {
            // The camera starts where cam_last_pos is placed below, (0, 2, -3), tilted about x;
            // cam_first_pos is a separate marker.
            var cam = Kit.MainCamera(0, 2, -3, 33.13635f);
            var gym = new GameObject("BabyGymManager").AddComponent<BabyGymManager>();
            var ui = new GameObject("BabyGymUIManager").AddComponent<BabyGymUIManager>();
            // No variable keeps the sound manager; with a count of 5, each of its empty
            // AudioClip[] fields gets five clips.
            Kit.Assets(new GameObject("SoundManagerGym").AddComponent<SoundManagerGym>(), 5);
            var g = gym.gameObject;

            var baby = Kit.Obj("Baby", 0, -0.5f, 0.5f).AddComponent<Animator>();
            baby.AddState("isLeftHand", 0, null, ScriptableObject.CreateInstance<LeftSideRotate>());
            baby.AddState("isRightHand", 0, null, ScriptableObject.CreateInstance<RightSideRotate>());
            gym._animator = baby;

            gym.toy1 = Kit.Button<ButtonXX>("toy_1", g, 0, 0.1f, 0);
            // The tortoise is a child of the toy_1 button at the same world spot, so it moves and
            // hides with that button.
            gym.Tortoise_Toy = Kit.Obj("Tortoise", 0, 0.1f, 0, gym.toy1).transform;
            // Speed 180, but disabled at start, so the tortoise stays still until the Rotation
            // component is enabled.
            var spin = gym.Tortoise_Toy.gameObject.AddComponent<Rotation>();
            spin.Speed = 180;
            spin.enabled = false;
            gym.Bee = Kit.Button<ButtonXX>("bee", g, -1.5f, 1.3f, 0);
            gym.sun = Kit.Button<ButtonXX>("sun", g, -0.5f, 1.3f, 0);
            gym.Key = Kit.Button<ButtonXX>("keys", g, 0.5f, 1.3f, 0);
            gym.lion = Kit.Button<ButtonXX>("lion", g, 1.5f, 1.3f, 0);

            gym.UIPanel = Kit.Hidden(Kit.Obj("UIPanel", 0, -0.6f, 0));
            gym.CloseBtn = Kit.Hidden(Kit.Button<ButtonXX>("Close", g, 1.8f, -1.3f, 0));
            gym.toys = new GameObject[4];
            gym.Toy = new Collider[5];
            gym.ToysBtn = new Collider[4];
            gym.ToyBtnParticles = new ParticleSystem[4];
            gym.Toy[0] = gym.toy1.GetComponent<Collider>();
            for (int i = 0; i < 4; i++)
            {
                // For i = 0 to 3, x is -1.5, -0.5, 0.5 and 1.5, the same columns as bee, sun, keys
                // and lion.
                float x = -1.5f + i;
                gym.toys[i] = Kit.Hidden(Kit.Obj("hanging_toy_" + (i + 2), i < 2 ? -0.6f : 0.6f, 0.1f, 0.3f));
                gym.Toy[i + 1] = Kit.Button<ButtonXX>("toy_" + (i + 2), g, x, 0.7f, 0).GetComponent<Collider>();
                // Toy_2 to Toy_5 (capital T) sit under the hidden UIPanel, so they are inactive
                // until it shows; toy_2 to toy_5 above stay active.
                gym.ToysBtn[i] = Kit.Button<ButtonXX>("Toy_" + (i + 2), g, x, -0.6f, 0, 0.3f, gym.UIPanel).GetComponent<Collider>();
                gym.ToyBtnParticles[i] = Kit.Particles("Toy_" + (i + 2) + "Particle");
            }
            // The particles follow this order, not the screen's: ToysParticle[1] is keysParticle
            // and ToysParticle[4] is beeParticle.
            var shaken = new[] { gym.toy1, gym.Key, gym.sun, gym.lion, gym.Bee };
            gym.ToysParticle = new ParticleSystem[5];
            for (int i = 0; i < 5; i++) gym.ToysParticle[i] = Kit.Particles(shaken[i].name + "Particle");
            gym.FinalTask = Kit.Particles("FinalTask");

            ui.cam = cam;
            ui.cam_first_pos = Kit.Obj("cam_first_pos", -3, 3, -6).transform;
            ui.cam_last_pos = Kit.Obj("cam_last_pos", 0, 2, -3).transform;
            ui.SettingButton = Kit.Hidden(Kit.Button<ButtonXX>("SettingButton", ui.gameObject, -1.8f, -1.3f, 0));
            ui.SettingButtonTarget = Kit.Obj("SettingButtonTarget", -1.8f, -1.3f, 0);
            // The three settings buttons start hidden, stacked at (-1.8, -1.3); their targets step
            // 0.7 right, at x -1.8, -1.1 and -0.4.
            ui.LevelButton = Kit.Hidden(Kit.Button<ButtonXX>("LevelButton", ui.gameObject, -1.8f, -1.3f, 0));
            ui.LevelButtonTarget = Kit.Obj("LevelButtonTarget", -1.1f, -1.3f, 0);
            ui.SoundButton = Kit.Hidden(Kit.Button<ButtonXX>("SoundButton", ui.gameObject, -1.8f, -1.3f, 0));
            ui.SoundButtonTarget = Kit.Obj("SoundButtonTarget", -0.4f, -1.3f, 0);
            ui.UI = new[] { gym.UIPanel, gym.CloseBtn, ui.SettingButton };
            // Runs last, so it fills only fields still empty after the wiring above, with three
            // clips per AudioClip[].
            Kit.Assets(ui);
        }
    }
}
