// The typed commands: the pointer, keys and time as a player would give them, and what the game shows.
// tap NAME | drag NAME TARGET [FRAMES] | rub NAME TARGET FRAMES [AMPLITUDE] | hold NAME SECONDS |
// press NAME | move TARGET [FRAMES] | release | key KEYCODE | type NAME TEXT | set NAME VALUE | wait SECONDS | show NAME | list | quit
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static class Commands
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        /// <summary>The depth of the object the pointer was last pressed on: a move keeps it there.</summary>
        static float heldDepth;

        /// <summary>Runs one command line; false on quit.</summary>
        public static bool Run(string line)
        {
            var a = Split(line);
            if (a.Count == 0 || a[0].StartsWith("#")) return true;
            try { return Do(a); }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
            {
                Engine.Output("? " + line.Trim() + ": " + e.Message);
                return true;
            }
        }

        static bool Do(List<string> a)
        {
            switch (a[0])
            {
                case "quit": return false;
                case "wait": Engine.Run(F(a[1])); break;
                case "tap": Press(Of(a[1]), 1); break;
                case "hold": Press(Of(a[1]), Frames(F(a[2]))); break;
                case "drag": Drag(Of(a[1]), Of(a[2]), a.Count > 3 ? int.Parse(a[3], Inv) : 30, 0, 0); break;
                case "rub": Drag(Of(a[1]), Of(a[2]), 20, int.Parse(a[3], Inv), a.Count > 4 ? F(a[4]) : 0.04f); break;
                case "press": Down(Of(a[1])); break;
                case "move": Move(Of(a[1]), a.Count > 2 ? int.Parse(a[2], Inv) : 30); break;
                case "release": Release(); break;
                case "key":
                    var k = (KeyCode)Enum.Parse(typeof(KeyCode), a[1], true);
                    Engine.SetKey(k, true); Engine.Step();
                    Engine.SetKey(k, false); Engine.Step();
                    break;
                case "type":
                    var field = Of(a[1]).GetComponent<InputField>();
                    field.Type(a[2]);
                    field.DeactivateInputField();
                    Engine.Step();
                    break;
                case "set":
                    var o = Of(a[1]);
                    if (o.GetComponent<Slider>() != null) o.GetComponent<Slider>().value = F(a[2]);
                    else o.GetComponent<Toggle>().isOn = bool.Parse(a[2]);
                    Engine.Step();
                    break;
                case "show": Engine.Output(Show(Of(a[1]))); break;
                case "list":
                    foreach (var g in Engine.Objects) Engine.Output((g.activeInHierarchy ? "  " : "- ") + Path(g));
                    break;
                default: throw new FormatException("unknown command");
            }
            return true;
        }

        static float F(string s) { return float.Parse(s, Inv); }
        static int Frames(float seconds) { return Math.Max(1, (int)Math.Round(seconds / Engine.FixedStep)); }

        /// <summary>The object of that name (an active one first), or at that path ("Parent/Child").</summary>
        static GameObject Of(string name)
        {
            var o = name.Contains("/") ? Engine.Objects.FirstOrDefault(g => Path(g) == name) : Engine.Find(name);
            if (o == null) throw new ArgumentException("no object named " + name);
            return o;
        }

        /// <summary>Where an object is on the screen: the centre of its collider, else its position.</summary>
        static Vector3 Aim(GameObject o, float depthOf)
        {
            var box = o.GetComponent<BoxCollider>();
            Vector3 p = box != null ? o.transform.TransformPoint(box.center) : o.transform.position;
            return Camera.main.WorldToScreenPoint(new Vector3(p.x, p.y, depthOf));
        }

        static Vector3 Aim(GameObject o) { var box = o.GetComponent<BoxCollider>(); return Aim(o, box != null ? o.transform.TransformPoint(box.center).z : o.transform.position.z); }

        /// <summary>Presses on the object, holds for that many frames, releases.</summary>
        static void Press(GameObject o, int frames)
        {
            Down(o);
            for (int i = 1; i < frames; i++) Engine.Step();
            Release();
        }

        /// <summary>Presses on the object, moves it onto the target's x and y over some frames, then rubs
        /// across the target (amplitude in world units) for rubFrames frames, and releases there.</summary>
        static void Drag(GameObject o, GameObject target, int frames, int rubFrames, float amplitude)
        {
            Down(o);
            Vector3 to = Move(target, frames);
            Vector3 t = target.transform.position;
            var cam = Camera.main;
            for (int i = 0; i < rubFrames; i++)
            {
                float dx = i % 2 == 0 ? amplitude : -amplitude;
                Engine.SetPointer(cam.WorldToScreenPoint(new Vector3(t.x + dx, t.y, heldDepth)), true);
                Engine.Step();
            }
            Engine.SetPointer(to, true);
            Engine.Step();
            Release();
        }

        /// <summary>Presses the pointer on the object and keeps it down.</summary>
        static void Down(GameObject o)
        {
            heldDepth = o.transform.position.z;
            Engine.SetPointer(Aim(o), true);
            Engine.Step();
        }

        /// <summary>Moves the held pointer onto the target's x and y, at the pressed object's depth, over some
        /// frames; returns where it ends.</summary>
        static Vector3 Move(GameObject target, int frames)
        {
            Vector3 from = Input.mousePosition, to = Aim(target, heldDepth);
            for (int i = 1; i <= frames; i++) { Engine.SetPointer(from + (to - from) * ((float)i / frames), true); Engine.Step(); }
            return to;
        }

        /// <summary>Lets the pointer go where it is.</summary>
        static void Release()
        {
            Engine.SetPointer(Input.mousePosition, false);
            Engine.Step();
        }

        static string Path(GameObject g)
        {
            return g.transform.parent == null ? g.name : Path(g.transform.parent.gameObject) + "/" + g.name;
        }

        /// <summary>What an object shows: its state, place, look, collider and UI value.</summary>
        public static string Show(GameObject o)
        {
            var s = new StringBuilder(o.name + ": active " + o.activeInHierarchy);
            var t = o.transform;
            s.Append(" position " + t.position + " rotation " + t.eulerAngles + " scale " + t.localScale);
            var r = o.GetComponent<Renderer>();
            if (r != null)
            {
                var m = r.sharedMaterial;
                s.Append(" colour " + m.color);
                if (m.HasProperty("_CutOff")) s.Append(" _CutOff " + m.GetFloat("_CutOff").ToString("0.####", Inv));
                s.Append(" texture " + (m.mainTexture == null ? "none" : m.mainTexture.name));
                s.Append(" shader " + (m.shader == null ? "none" : m.shader.name));
            }
            var c = o.GetComponent<Collider>();
            s.Append(" collider " + (c == null ? "none" : c.enabled ? "on" : "off"));
            var tm = o.GetComponent<TextMesh>();
            if (tm != null) s.Append(" text \"" + tm.text + "\" text colour " + tm.color);
            var sl = o.GetComponent<Slider>();
            if (sl != null) s.Append(" value " + sl.value.ToString(Inv));
            var tg = o.GetComponent<Toggle>();
            if (tg != null) s.Append(" isOn " + tg.isOn);
            var f = o.GetComponent<InputField>();
            if (f != null) s.Append(" text \"" + f.text + "\" shown \"" + f.displayedText + "\"");
            var im = o.GetComponent<Image>();
            if (im != null) s.Append(" fillAmount " + im.fillAmount.ToString(Inv));
            var au = o.GetComponent<AudioSource>();
            if (au != null) s.Append(" clip " + (au.clip == null ? "none" : au.clip.name) + " playing " + au.isPlaying + " volume " + au.volume.ToString(Inv));
            var sk = o.GetComponent<SkinnedMeshRenderer>();
            if (sk != null) s.Append(" blend shape 0 weight " + sk.GetBlendShapeWeight(0).ToString(Inv));
            var an = o.GetComponent<Animator>();
            if (an != null)
                foreach (var hand in new[] { AvatarIKGoal.LeftHand, AvatarIKGoal.RightHand })
                    s.Append(" IK " + hand + " weight " + an.GetIKPositionWeight(hand).ToString(Inv) + " position " + an.GetIKPosition(hand));
            return s.ToString();
        }

        static List<string> Split(string line)
        {
            var parts = new List<string>();
            var cur = new StringBuilder();
            bool quoted = false, any = false;
            foreach (char ch in line.Trim())
            {
                if (ch == '"') { quoted = !quoted; any = true; }
                else if (char.IsWhiteSpace(ch) && !quoted) { if (any) parts.Add(cur.ToString()); cur.Clear(); any = false; }
                else { cur.Append(ch); any = true; }
            }
            if (any) parts.Add(cur.ToString());
            return parts;
        }
    }
}
