// The DressUp scene: the character with its six kinds of worn items (all hidden at start, the nappy on),
// the sliding item panels on the right, the category buttons on the left, Setting (Level and Sound behind it).
using PRIDALIN.Scroll;
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        public static void DressUp()
        {
            var cam = Kit.MainCamera(0, 1, -10);
            var ui = new GameObject("UIManager").AddComponent<UIManagerDressUp>();
            var dress = new GameObject("DressUpManager").AddComponent<DressUpManager>();
            Kit.Assets(new GameObject("SoundManager").AddComponent<SoundManagerDressUp>());
            // Three parallel arrays indexed by kind k: for k = 2 the tag is shoes, the button
            // Shoes, the panel ShoePanel, the items Shoe1 to Shoe3 and the holder ShoesMain.
            string[] kinds = { "Glasses", "Hats", "Shoes", "Cloths", "Ties", "Bracelets" };
            string[] items = { "Glasses", "Hat", "Shoe", "Cloth", "Tie", "Bracelet" };
            string[] mains = { "GlassMain", "HatMain", "ShoesMain", "ClothMain", "TieMain", "BraceletMain" };
            // The y of each kind's holder on the body, in the same order as the arrays above.
            float[] heights = { 1.6f, 2.2f, -2.4f, 0, 0.5f, -0.6f };
            var panels = new GameObject[6];
            var shown = new GameObject[6][];
            var worn = new GameObject[6][];
            var parts = new GameObject[6];
            for (int k = 0; k < 6; k++)
            {
                // Each panel starts hidden at (4, -10) with its Scroll disabled.
                panels[k] = Kit.Hidden(Kit.Obj(items[k] + "Panel", 4, -10, 0));
                panels[k].AddComponent<Scroll>().enabled = false;
                shown[k] = new GameObject[3];
                for (int i = 0; i < 3; i++)
                {
                    // Panel items are unit boxes at x 12 and y -7.5, -9.5 and -11.5; the worn
                    // items below reuse these names, so a command needs a path such as
                    // ShoePanel/Shoe1 or Baby/ShoesMain/Shoe1.
                    shown[k][i] = Kit.Box(items[k] + (i + 1), 12, -7.5f - 2 * i, 0, 1, panels[k]);
                    shown[k][i].tag = kinds[k].ToLower();
                    // Hats (k = 1) and bracelets (k = 5) get no PartsAnimation.
                    if (k != 1 && k != 5) shown[k][i].AddComponent<PartsAnimation>().enabled = false;
                }
                // The category buttons run down the left at y = 3.5 - 1.2k: 3.5, 2.3, 1.1, -0.1,
                // -1.3 and -2.5.
                Kit.Button<ButtonXX>(kinds[k], ui.gameObject, -5.5f, 3.5f - 1.2f * k, -1.5f);
            }
            var baby = Kit.Obj("Baby", 0, 0, 0);
            for (int k = 0; k < 6; k++)
            {
                parts[k] = Kit.Obj(mains[k], 0, heights[k], 0, baby);
                worn[k] = new GameObject[3];
                for (int i = 0; i < 3; i++) worn[k][i] = Kit.Hidden(Kit.Obj(items[k] + (i + 1), 0, heights[k], 0, parts[k]));
            }
            // Setting is at z -1.6, 0.1 nearer the camera than Level and Sound at the same x and
            // y, so it is the one in front.
            ui.setting = Kit.Button<ButtonXX>("Setting", ui.gameObject, 5.5f, 4.2f, -1.6f, 0.4f);
            ui.level = Kit.Button<ButtonXX>("Level", ui.gameObject, 5.5f, 4.2f, -1.5f);
            ui.sound = Kit.Button<ButtonXX>("Sound", ui.gameObject, 5.5f, 4.2f, -1.5f);
            // LevelPos and SoundPos lie 1.2 and 2.4 left of the buttons.
            ui.levelPos = Kit.Obj("LevelPos", 4.3f, 4.2f, -1.5f);
            ui.soundPos = Kit.Obj("SoundPos", 3.1f, 4.2f, -1.5f);
            // PanelIn is the panels' start raised 10 to y 0; PanelOut is at (12, -10).
            ui.panelIn = Kit.Obj("PanelIn", 4, 0, 0);
            ui.panelOut = Kit.Obj("PanelOut", 12, -10, 0);
            ui.panel = Kit.Obj("Panel", 12, 0, 0.5f);
            ui.panelpos = Kit.Obj("PanelPos", 4, 0, 0.5f);
            ui.mainCam = dress.cam = cam;
            ui.Glasses = panels[0]; ui.Hats = panels[1]; ui.Shoes = panels[2]; ui.Cloths = panels[3]; ui.Ties = panels[4]; ui.Bracelets = panels[5];
            // Each chained assignment stores the same array in both managers; DressUpManager gets
            // only the glasses, shoe, cloth and tie lists.
            ui.glasses = dress.GlassPanel = shown[0]; ui.hats = shown[1]; ui.shoes = dress.ShoePanel = shown[2];
            ui.cloths = dress.ClothPanel = shown[3]; ui.ties = dress.TiePanel = shown[4]; ui.bracelets = shown[5];
            ui.GlassMain = parts[0]; ui.HatMain = parts[1]; ui.ShoesMain = parts[2]; ui.ClothMain = parts[3]; ui.TieMain = parts[4]; ui.BraceletMain = parts[5];
            ui.Zoomer = dress.zoomer = Shader.Find("Zoomer");
            ui.Normal = dress.Original = Shader.Find("Normal");
            // Runs after the shaders are set, so it fills only fields that are still empty.
            Kit.Assets(ui);
            dress.Glasses = worn[0]; dress.Hats = worn[1]; dress.Shoes = worn[2]; dress.Cloths = worn[3]; dress.Ties = worn[4]; dress.Bracelets = worn[5];
            // The nappy is a child of the baby and, unlike the worn items, starts active.
            dress.nappy = Kit.Obj("Nappy", 0, -0.8f, -0.1f, baby);
            dress.anim = baby.AddComponent<Animator>();
            dress.anim.AddState("IsSelected", 1, null);
            // The item particles sit under the baby at their holder's height, 0.5 nearer the
            // camera.
            dress.GlassParticle = Kit.Particles("GlassParticle", 0, heights[0], -0.5f, baby);
            dress.HatParticle = Kit.Particles("HatParticle", 0, heights[1], -0.5f, baby);
            dress.ShoesParticle = Kit.Particles("ShoesParticle", 0, heights[2], -0.5f, baby);
            dress.ClothParticle = Kit.Particles("ClothParticle", 0, heights[3], -0.5f, baby);
            dress.BraceletParticle = Kit.Particles("BraceletParticle", 0, heights[5], -0.5f, baby);
            dress.ItemParticles = Kit.Particles("ItemParticles", 4, 0, 2);
        }
    }
}
