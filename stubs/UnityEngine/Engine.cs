// Stand-in for the engine's player loop: it keeps the objects of the running scene, calls their message
// methods (found by reflection, as the engine does), runs coroutines and Invoke timers, sends pointer and
// contact messages, loads scenes and steps time at a fixed rate. The class Engine is the stand-in's own
// face to the host program (frames, input, scene building); src/ never calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Seconds of game time per frame.</summary>
        public static float FixedStep = 1f / 60f;
        /// <summary>Where Debug.Log and the stand-in's own lines go.</summary>
        public static Action<string> Output = s => Console.WriteLine(s);
        /// <summary>Scene names by build index, and the host's builder for a scene (called with its name).</summary>
        public static List<string> SceneNames = new List<string>();
        public static Action<string> SceneBuilder;

        internal static int frame;
        internal static int phase; // 0 before the frame's end, 1 in the end-of-frame step
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Behaviour> behaviours = new List<Behaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly HashSet<long> contacts = new HashSet<long>();
        static List<Behaviour> waking;
        static object pendingLoad;
        static GameObject pointerTarget;

        internal static Vector3 mouse;
        internal static bool mouseHeld, mouseWasHeld;
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysBefore = new HashSet<KeyCode>();

        public static IEnumerable<GameObject> Objects { get { return objects.Where(o => !o.destroyed).ToList(); } }

        /// <summary>The active object of that name, else any object of that name.</summary>
        public static GameObject Find(string name)
        {
            return objects.FirstOrDefault(o => !o.destroyed && o.name == name && o.activeInHierarchy)
                ?? objects.FirstOrDefault(o => !o.destroyed && o.name == name);
        }

        public static void SetPointer(Vector3 screenPosition, bool held) { mouse = new Vector3(screenPosition.x, screenPosition.y, 0); mouseHeld = held; }
        public static void SetKey(KeyCode key, bool held) { if (held) keys.Add(key); else keys.Remove(key); }

        /// <summary>Ends every object, persistent ones too, and starts time again (for tests).</summary>
        public static void Reset()
        {
            foreach (var o in objects.ToList()) DestroyNow(o);
            objects.Clear(); behaviours.Clear(); coroutines.Clear(); invokes.Clear(); toDestroy.Clear(); contacts.Clear();
            frame = 0; phase = 0; pendingLoad = null; pointerTarget = null; waking = null;
            mouse = Vector3.zero; mouseHeld = mouseWasHeld = false; keys.Clear(); keysBefore.Clear();
            Application.loadedLevel = -1; Application.loadedLevelName = "";
        }

        /// <summary>Creates objects as a scene load does: Awake and OnEnable wait until all are made and set.</summary>
        public static void Build(Action build)
        {
            var outer = waking;
            waking = new List<Behaviour>();
            try { build(); }
            finally
            {
                var list = waking;
                waking = outer;
                foreach (var b in list) Refresh(b);
            }
        }

        /// <summary>Loads a scene at once: the scene's objects go, persistent ones stay, the builder makes the next.</summary>
        public static void LoadScene(object level)
        {
            int index = level is int ? (int)level : SceneNames.IndexOf((string)level);
            string name = level is int ? ((int)level < SceneNames.Count && (int)level >= 0 ? SceneNames[(int)level] : null) : (string)level;
            if (name == null || index < 0)
            {
                Debug.LogError("Level '" + level + "' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            foreach (var o in objects.ToList())
                if (!o.destroyed && o.transform.parent == null && !o.persistent) DestroyNow(o);
            contacts.Clear();
            pointerTarget = null;
            Application.loadedLevel = index;
            Application.loadedLevelName = name;
            Output("[scene] " + name + " (" + index + ") loads");
            if (SceneBuilder != null) Build(() => SceneBuilder(name));
        }

        /// <summary>Runs frames for that many seconds of game time.</summary>
        public static void Run(float seconds)
        {
            int n = Math.Max(1, (int)Math.Round(seconds / FixedStep));
            for (int i = 0; i < n; i++) Step();
        }

        /// <summary>One frame: input, Start, contacts, pointer messages, Update, Invoke, coroutines, animators,
        /// LateUpdate, end of frame, then destruction and a pending scene load.</summary>
        public static void Step()
        {
            frame++;
            phase = 0;
            Input.BeginFrame();
            for (bool more = true; more;)
            {
                more = false;
                foreach (var b in behaviours.ToList())
                    if (b.live && !b.started && !b.destroyed) { b.started = true; more = true; Call(b, "Start"); }
            }
            Contacts();
            Pointer();
            // Update and LateUpdate are the only per-frame messages in this stub; FixedUpdate is
            // never sent, unlike Unity, which calls it on each fixed physics step.
            ForLive("Update");
            foreach (var inv in invokes.ToList())
            {
                if (!invokes.Contains(inv) || inv.due > Time.time + 1e-5f) continue;
                if (inv.rate < 0) invokes.Remove(inv); else inv.due += inv.rate;
                if (!inv.owner.destroyed) Call(inv.owner, inv.method, null, false, true);
            }
            foreach (var c in coroutines.ToList())
                if (!c.done && c.kind != Coroutine.Wait.EndOfFrame && c.Ready()) c.Resume();
            foreach (var b in behaviours.ToList())
                if (b is Animator && b.live && !b.destroyed) ((Animator)b).Tick();
            ForLive("LateUpdate");
            phase = 1;
            foreach (var c in coroutines.ToList())
                if (!c.done && c.kind == Coroutine.Wait.EndOfFrame && c.Ready()) c.Resume();
            coroutines.RemoveAll(c => c.done);
            foreach (var o in toDestroy.ToList()) DestroyNow(o);
            toDestroy.Clear();
            if (pendingLoad != null) { var l = pendingLoad; pendingLoad = null; LoadScene(l); }
        }

        static void ForLive(string message)
        {
            foreach (var b in behaviours.ToList())
                if (b.live && b.started && !b.destroyed) Call(b, message);
        }

        // ---- objects ----

        internal static void Register(GameObject o) { objects.Add(o); }

        internal static void Added(Component c)
        {
            var b = c as Behaviour;
            if (b == null) return;
            behaviours.Add(b);
            if (waking != null) waking.Add(b); else Refresh(b);
        }

        /// <summary>Brings a behaviour's Awake / OnEnable / OnDisable up to date with its object and flag.</summary>
        internal static void Refresh(Behaviour b)
        {
            if (b.destroyed || (waking != null && waking.Contains(b))) return;
            bool active = b.gameObject.activeInHierarchy;
            if (active && !b.awoken) { b.awoken = true; Call(b, "Awake"); }
            bool want = active && b.enabled && b.awoken && !b.destroyed;
            if (want == b.live) return;
            b.live = want;
            Call(b, want ? "OnEnable" : "OnDisable");
        }

        internal static void ActivationChanged(GameObject o)
        {
            bool active = o.activeInHierarchy;
            foreach (var c in o.components.ToList())
            {
                var b = c as Behaviour;
                if (b == null) continue;
                Refresh(b);
                if (!active) StopCoroutines(b, x => true);
            }
            foreach (var child in o.transform.children.ToList()) ActivationChanged(child.gameObject);
        }

        internal static void KeepOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (go == null) return;
            while (go.transform.parent != null) go = go.transform.parent.gameObject;
            go.persistent = true;
        }

        internal static void Destroy(Object obj)
        {
            if (!ReferenceEquals(obj, null) && !obj.destroyed && !toDestroy.Contains(obj)) toDestroy.Add(obj);
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            var go = obj as GameObject;
            if (go != null)
            {
                foreach (var child in go.transform.children.ToList()) DestroyNow(child.gameObject);
                foreach (var c in go.components.ToList()) DestroyNow(c);
                go.destroyed = true;
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                objects.Remove(go);
                if (pointerTarget == go) pointerTarget = null;
                return;
            }
            var b = obj as Behaviour;
            if (b != null)
            {
                if (b.live) { b.live = false; Call(b, "OnDisable"); }
                if (b.awoken) Call(b, "OnDestroy");
                StopCoroutines(b, x => true);
                invokes.RemoveAll(i => i.owner == b);
                behaviours.Remove(b);
            }
            obj.destroyed = true;
            var comp = obj as Component;
            if (comp != null && comp.owner != null && !(comp is Transform)) comp.owner.components.Remove(comp);
        }

        internal static void RequestLoad(object level) { pendingLoad = level; }

        // ---- messages ----

        static readonly Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();

        internal static MethodInfo FindMethod(Type type, string name, int args, bool statics)
        {
            string key = type.FullName + "." + name + "/" + args + statics;
            MethodInfo found;
            if (methodCache.TryGetValue(key, out found)) return found;
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly | (statics ? BindingFlags.Static : 0);
            for (var t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(flags).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args && !m.IsGenericMethod);
            methodCache[key] = found;
            return found;
        }

        /// <summary>Calls a message method if the behaviour has one; an exception is printed and the frame goes on.</summary>
        internal static bool Call(Behaviour b, string name, object arg = null, bool hasArg = false, bool report = false)
        {
            var m = hasArg ? FindMethod(b.GetType(), name, 1, false) : null;
            object[] args = null;
            if (m != null) args = new[] { arg };
            else m = FindMethod(b.GetType(), name, 0, false);
            if (m == null)
            {
                if (report) Debug.LogError("Trying to Invoke method: " + b.GetType().Name + "." + name + " couldn't be called.");
                return false;
            }
            Invoke(b, m, args);
            return true;
        }

        internal static object Invoke(object target, MethodInfo m, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Report(m.DeclaringType.Name + "." + m.Name, e.InnerException); }
            catch (ArgumentException e) { Report(m.DeclaringType.Name + "." + m.Name, e); }
            return null;
        }

        internal static void Report(string where, Exception e)
        {
            string at = (e.StackTrace ?? "").Split('\n').Select(s => s.Trim()).FirstOrDefault(s => s.Length > 0) ?? "";
            Output("Exception in " + where + ": " + e.GetType().Name + ": " + e.Message + " " + at);
        }

        internal static void SendMessage(GameObject o, string name, object value, bool hasValue)
        {
            bool any = false;
            if (o.activeInHierarchy)
                foreach (var c in o.components.ToList())
                    if (c is MonoBehaviour && !c.destroyed) any |= Call((Behaviour)c, name, value, hasValue);
            if (!any) Debug.LogError("SendMessage " + name + " has no receiver!");
        }

        static void SendToAll(GameObject o, string name, object arg)
        {
            foreach (var c in o.components.ToList())
                if (c is MonoBehaviour && !c.destroyed) Call((Behaviour)c, name, arg, arg != null);
        }

        // ---- pointer and contacts ----

        static void Pointer()
        {
            // Only OnMouseDown, OnMouseDrag, OnMouseUp and OnMouseUpAsButton are sent in this
            // stub, unlike Unity, which also sends OnMouseEnter, OnMouseOver and OnMouseExit as
            // the pointer moves over colliders.
            if (Input.GetMouseButtonDown(0))
            {
                RaycastHit hit;
                var cam = Camera.main;
                pointerTarget = cam != null && Physics.Raycast(cam.ScreenPointToRay(mouse), out hit) ? hit.collider.gameObject : null;
                if (pointerTarget != null) SendToAll(pointerTarget, "OnMouseDown", null);
            }
            else if (mouseHeld && pointerTarget != null && pointerTarget.activeInHierarchy)
                SendToAll(pointerTarget, "OnMouseDrag", null);
            if (Input.GetMouseButtonUp(0) && pointerTarget != null)
            {
                var target = pointerTarget;
                pointerTarget = null;
                if (target.destroyed || !target.activeInHierarchy) return;
                SendToAll(target, "OnMouseUp", null);
                RaycastHit hit;
                var cam = Camera.main;
                if (cam != null && Physics.Raycast(cam.ScreenPointToRay(mouse), out hit) && hit.collider.gameObject == target)
                    SendToAll(target, "OnMouseUpAsButton", null);
            }
        }

        static void Contacts()
        {
            var cols = Physics.ActiveColliders();
            var now = new HashSet<long>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    Collider a = cols[i], b = cols[j];
                    if (a.gameObject == b.gameObject || !a.bounds.Intersects(b.bounds)) continue;
                    long key = Key(a, b);
                    now.Add(key);
                    // A pair that was already touching last frame gets no further message in this
                    // stub, unlike Unity, which sends OnTriggerStay or OnCollisionStay while the
                    // two keep touching.
                    if (contacts.Contains(key)) continue;
                    if (a.isTrigger || b.isTrigger)
                    {
                        SendToAll(a.gameObject, "OnTriggerEnter", b);
                        SendToAll(b.gameObject, "OnTriggerEnter", a);
                    }
                    else
                    {
                        SendToAll(a.gameObject, "OnCollisionEnter", new Collision(b));
                        SendToAll(b.gameObject, "OnCollisionEnter", new Collision(a));
                    }
                }
            foreach (long key in contacts)
            {
                if (now.Contains(key)) continue;
                Collider a = Physics.ById((int)(key >> 32)), b = Physics.ById((int)(key & 0xffffffff));
                // Only pairs that include a trigger get an exit message in this stub, unlike
                // Unity, which also sends OnCollisionExit when two colliding objects part.
                if (a == null || b == null || !(a.isTrigger || b.isTrigger)) continue;
                SendToAll(a.gameObject, "OnTriggerExit", b);
                SendToAll(b.gameObject, "OnTriggerExit", a);
            }
            contacts.Clear();
            contacts.UnionWith(now);
        }

        static long Key(Collider a, Collider b) { return ((long)a.id << 32) | (uint)b.id; }

        // ---- coroutines and Invoke ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            if (routine == null) return null;
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner, root = routine, name = name };
            c.stack.Push(routine);
            coroutines.Add(c);
            c.Resume();
            return c;
        }

        internal static void StopCoroutines(Behaviour owner, Func<Coroutine, bool> which)
        {
            foreach (var c in coroutines)
                if (c.owner == owner && !c.done && which(c)) c.done = true;
        }

        class Invocation { public MonoBehaviour owner; public string method; public float due, rate; }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate)
        {
            invokes.Add(new Invocation { owner = owner, method = method, due = Time.time + time, rate = rate });
        }

        internal static void CancelInvokes(MonoBehaviour owner, string method)
        {
            invokes.RemoveAll(i => i.owner == owner && (method == null || i.method == method));
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal enum Wait { Frame, Seconds, EndOfFrame, Routine }
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal string name;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal Wait kind;
        internal int readyFrame;
        internal float readyTime;
        internal Coroutine awaited;

        internal bool Ready()
        {
            if (owner.destroyed || !owner.gameObject.activeInHierarchy) { done = true; return false; }
            switch (kind)
            {
                case Wait.Seconds: return Engine.frame >= readyFrame && Time.time >= readyTime - 1e-5f;
                case Wait.Routine: return awaited == null || awaited.done;
                default: return Engine.frame >= readyFrame;
            }
        }

        /// <summary>Runs the routine up to its next yield.</summary>
        internal void Resume()
        {
            while (!done)
            {
                var top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e)
                {
                    Engine.Report(owner.GetType().Name + " coroutine " + (name ?? ""), e);
                    done = true;
                    return;
                }
                if (done) return;
                if (!more)
                {
                    stack.Pop();
                    if (stack.Count == 0) { done = true; return; }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator) { stack.Push((IEnumerator)y); continue; }
                readyFrame = Engine.frame + 1;
                if (y is WaitForSeconds) { kind = Wait.Seconds; readyTime = Time.time + ((WaitForSeconds)y).seconds; }
                else if (y is WaitForEndOfFrame) { kind = Wait.EndOfFrame; readyFrame = Engine.phase == 0 ? Engine.frame : Engine.frame + 1; }
                else if (y is Coroutine) { kind = Wait.Routine; awaited = (Coroutine)y; }
                else kind = Wait.Frame;
                return;
            }
        }
    }

    public static class Time
    {
        /// <summary>
        /// Game time in this stub is the frame count times FixedStep, so each frame adds the same
        /// amount whatever real time passes, unlike Unity, where time follows the clock.
        /// </summary>
        public static float time { get { return (float)(Engine.frame * (double)Engine.FixedStep); } }
        /// <summary>
        /// deltaTime is always FixedStep in this stub, unlike Unity, where it is the measured
        /// length of the last frame.
        /// </summary>
        public static float deltaTime { get { return Engine.FixedStep; } }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen size in this stub is a fixed 1024 by 768 held in writable fields, unlike
        /// Unity, where width and height are read-only properties that report the window or display
        /// size.
        /// </summary>
        public static int width = 1024;
        public static int height = 768;
    }

    /// <summary>
    /// This stub has only a few keys, numbered in order from zero, unlike Unity's KeyCode, which
    /// has many more keys with their own fixed codes, so a cast to or from int gives other numbers
    /// here.
    /// </summary>
    public enum KeyCode
    {
        None, Backspace, Tab, Return, Escape, Space,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow, DownArrow, RightArrow, LeftArrow
    }

    /// <summary>The pointer and keys as the host set them for this frame.</summary>
    public static class Input
    {
        static bool down, up;
        static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

        internal static void BeginFrame()
        {
            down = Engine.mouseHeld && !Engine.mouseWasHeld;
            up = !Engine.mouseHeld && Engine.mouseWasHeld;
            Engine.mouseWasHeld = Engine.mouseHeld;
            keysUp.Clear();
            foreach (var k in Engine.keysBefore) if (!Engine.keys.Contains(k)) keysUp.Add(k);
            Engine.keysBefore.Clear();
            Engine.keysBefore.UnionWith(Engine.keys);
        }

        public static Vector3 mousePosition { get { return Engine.mouse; } }
        /// <summary>
        /// This stub tracks only the left button (0), so buttons 1 and 2 always give false, unlike
        /// Unity, which also reports the right and middle buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
        public static bool GetKey(KeyCode key) { return Engine.keysBefore.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
    }

    public static class Application
    {
        public static int loadedLevel = -1;
        public static string loadedLevelName = "";

        /// <summary>The scene ends at the end of this frame and the next one is built.</summary>
        public static void LoadLevel(int index) { Engine.RequestLoad(index); }
        public static void LoadLevel(string name) { Engine.RequestLoad(name); }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Output(message == null ? "Null" : message.ToString()); }
        /// <summary>
        /// In this stub errors go to the same output as other logs, marked only by an "Error: "
        /// prefix, unlike Unity, which logs them as a separate error type.
        /// </summary>
        public static void LogError(object message) { Engine.Output("Error: " + message); }
    }
}
