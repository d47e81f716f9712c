// The wake-up scene: the sleeping baby seen face on (the camera looks along -z), its hands, the rattle, the face
// to rub (the rub hand, its rest and its hint under the baby), the three task buttons over their bars, and the
// settings buttons; the managers share these objects.
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        public static void WakeUp()
        {
            // The 180° turn about y points the camera along -z, at the baby 2.3 units beyond it.
            Kit.MainCamera(0, 0.8f, -4.5f, 0, 180, 0);
            // Every task and settings button below is made with this object as its receiver.
            var receiver = new GameObject("valsato_button_manager");
            var bm = receiver.AddComponent<valsato_button_manager>();
            var pm = new GameObject("progress_manager_valsato").AddComponent<progress_manager_valsato>();
            var sm = Kit.Assets(new GameObject("valsato_setting_manager").AddComponent<valsato_setting_manager>());
            Kit.Assets(new GameObject("audio_manager_valsato").AddComponent<audio_manager_valsato>());
            // at makes an unparented marker and returns its transform.
            System.Func<string, float, float, float, Transform> at = (n, x, y, z) => Kit.Obj(n, x, y, z).transform;

            var baby = Kit.Obj("baby", 0, 0.6f, -6.8f);
            var anim = baby.AddComponent<Animator>();
            anim.AddState("go_back_sleep", 2, null);
            anim.AddState("finger_grabbing", 8, null);
            anim.AddState("set_idle", 1, null);
            anim.AddState("smile_flag", 1, null);
            var ik = baby.AddComponent<ik_movement>();

            var l = Kit.Box("l_hand", -0.16f, 0.5f, -6.5f, 0.1f);
            var r = Kit.Box("r_hand", 0.13f, 0.5f, -6.5f, 0.1f);
            var toy = Kit.Box("junjuna toy", 0, 1.06f, -6f, 0.1f);
            var rub = Kit.Box("face_rub_hand", 0.45f, 0.85f, -6.5f, 0.1f, baby);
            var face = Kit.Box("face", 0, 0.85f, -6.5f, 0.2f);
            face.AddComponent<manage_smile_anim>().face_rub_particle = Kit.Particles("face_rub_particle", 0, 0.85f, -6.5f, face);
            Kit.Box("hand", -0.5f, 0.3f, -6.5f, 0.1f).AddComponent<Draggggg1>();
            // The second hand spots sit 0.05 nearer the camera than the hands and are scaled 1.5;
            // the first ones repeat the hands' starting positions.
            Transform l2 = at("l_hand_pos2", -0.18f, 0.5f, -6.45f), r2 = at("r_hand_pos2", 0.14f, 0.5f, -6.45f);
            l2.localScale = r2.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            Transform l1 = at("l_hand_pos1", -0.16f, 0.5f, -6.5f), r1 = at("r_hand_pos1", 0.13f, 0.5f, -6.5f);
            // rubPos repeats the rub hand's spot and parent, so it marks where that hand rests.
            Transform rubPos = Kit.Obj("face_rub_hand_pos", 0.45f, 0.85f, -6.5f, baby).transform, toyPos = at("toy_pos", 0, 1.06f, -6f);
            ParticleSystem rattle = Kit.Particles("rattle_particle", 0, 1.06f, -6f, toy), lp = Kit.Particles("l_hand_particle", -0.16f, 0.5f, -6.5f, l),
                rp = Kit.Particles("r_hand_particle", 0.13f, 0.5f, -6.5f, r);
            // Each of the four draggable boxes gets its own Draggggg, all wired to the same hands,
            // spots and particles.
            foreach (var o in new[] { l, r, toy, rub })
            {
                var d = o.AddComponent<Draggggg>();
                d.rub_hand = rub.transform; d.rub_hand_pos = rubPos; d.toy_pos = toyPos;
                d.rattle_particle = rattle; d.l_hand_particle = lp; d.r_hand_particle = rp;
                d.l_hand_pos1 = l1; d.r_hand_pos1 = r1; d.l_hand_pos2 = l2; d.r_hand_pos2 = r2;
                d.l_hand = l.transform; d.r_hand = r.transform;
            }
            // The IK targets are the same hand boxes the Draggggg components hold.
            ik.toy = toy.transform; ik.left_Target = l.transform; ik.right_Target = r.transform;

            var bar = Kit.Obj("progress_bar", 0, 2.2f, -6f);
            string[] tasks = { "finger_grabbing", "smile", "toy_lookat" }, particles = { "btnfinger_particle", "btnsmile_particle", "btntoy_particle" };
            string[] settings = { "setting", "level", "sound" };
            var bars = new Transform[3];
            var btns = new Transform[3];
            var parts = new ParticleSystem[3];
            var set = new GameObject[3];
            for (int i = 0; i < 3; i++)
            {
                // Bars line up at x = -0.4, 0 and 0.4 under progress_bar, and task buttons stack
                // at x = 0.9 with y 1.2, 0.8 and 0.4, each with its particle as a child. Index i
                // therefore means the same task in bars, btns and parts.
                bars[i] = Kit.Obj(tasks[i] + "_progress", -0.4f + 0.4f * i, 2.2f, -6f, bar).transform;
                btns[i] = Kit.Button<ButtonXX>(tasks[i], receiver, 0.9f, 1.2f - 0.4f * i, -6f).transform;
                parts[i] = Kit.Particles(particles[i], 0.9f, 1.2f - 0.4f * i, -6f, btns[i].gameObject);
                // All three settings buttons are made at the same spot (-0.9, 1.4).
                set[i] = Kit.Button<ButtonXX>(settings[i], receiver, -0.9f, 1.4f, -6f, 0.2f);
            }

            // out_pos lies at the bar's own starting spot, and in_pos lies 0.65 below it.
            bm.progress_bar = bar.transform; bm.in_pos = at("in_pos", 0, 1.55f, -6f); bm.out_pos = at("out_pos", 0, 2.2f, -6f);
            bm.toy = toy.transform; bm.left_hand_collider = l.transform; bm.right_hand_collider = r.transform; bm.face_collider = face.transform;
            bm.toy_hand_ind = at("toy_hand_ind", 0.3f, 1.06f, -6f);
            // The toy hint starts on its start point, 0.3 right of the toy, and its end point is
            // 0.2 left of it.
            bm.toy_hand_start_pos = at("toy_hand_start_pos", 0.3f, 1.06f, -6f); bm.toy_hand_end_pos = at("toy_hand_end_pos", -0.2f, 1.06f, -6f);
            bm.btn_finger = btns[0]; bm.btn_smile = btns[1]; bm.btn_toy = btns[2];
            bm.btnfinger_particle = parts[0]; bm.btnsmile_particle = parts[1]; bm.btntoy_particle = parts[2];
            bm.rub_hand_ind = Kit.Obj("rub_hand_ind", 0.45f, 0.85f, -6.5f, baby).transform;
            // rub_hand_ind starts on the rub hand under the baby, and the rub runs from x = 0.2 to
            // 0.05, toward the face at 0.
            bm.rub_hand_start = at("rub_hand_start", 0.2f, 0.85f, -6.5f); bm.rub_hand_end = at("rub_hand_end", 0.05f, 0.85f, -6.5f);
            bm.face_rub_hand = rub.transform; bm.face_rub_hand_pos = rubPos;
            bm.setting = set[0]; bm.level = set[1]; bm.sound = set[2];

            pm.finger_grabbing_progress = bars[0]; pm.smile_progress = bars[1]; pm.toy_lookat_progress = bars[2];
            pm.btn_finger = btns[0]; pm.btn_smile = btns[1]; pm.btn_toy = btns[2];
            pm.task_complete = Kit.Particles("task_complete", 0, 1f, -6f); pm.small_task_particle = Kit.Particles("small_task_particle", 0, 1.5f, -6f);
            pm.toy = toy.transform; pm.face_rub_hand = rub;
            // Each hand hint sits 0.1 below its hand.
            pm.hand_ind1 = Kit.Obj("hand_ind1", -0.16f, 0.4f, -6.5f); pm.hand_ind2 = Kit.Obj("hand_ind2", 0.13f, 0.4f, -6.5f);

            // The setting manager gets the transforms of the same three buttons that the button
            // manager holds as objects.
            sm.setting = set[0].transform; sm.level = set[1].transform; sm.sound = set[2].transform;
        }
    }
}
