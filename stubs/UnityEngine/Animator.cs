// Stand-in for the engine's Animator and state machine behaviours. It keeps the parameters src/ sets and the
// IK and look-at goals. In place of the controller asset the host gives an Animator its states (AddState):
// a state is entered when its bool is set true or its trigger is set, and left after its length or, with no
// length, when its bool is set false; a state may name a method sent to the object when it ends, in place
// of an animation event. OnAnimatorIK is sent to the animator's object each frame.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum AvatarIKGoal { LeftFoot, RightFoot, LeftHand, RightHand }

    public struct AnimatorStateInfo { }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new() { return new T { name = typeof(T).Name }; }
    }

    public class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    public class Animator : Behaviour
    {
        public class State
        {
            public string parameter, endMessage;
            public float length;
            public StateMachineBehaviour[] behaviours;
            public bool active;
            internal float enteredAt;
        }

        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        readonly Dictionary<AvatarIKGoal, Vector3> ikPositions = new Dictionary<AvatarIKGoal, Vector3>();
        readonly Dictionary<AvatarIKGoal, float> ikWeights = new Dictionary<AvatarIKGoal, float>();
        readonly List<State> states = new List<State>();
        public Vector3 lookAtPosition { get; private set; }
        public float lookAtWeight { get; private set; }

        /// <summary>For the host: a state entered through the parameter of that name.</summary>
        public State AddState(string parameter, float length, string endMessage, params StateMachineBehaviour[] behaviours)
        {
            var s = new State { parameter = parameter, length = length, endMessage = endMessage, behaviours = behaviours };
            states.Add(s);
            return s;
        }

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
            foreach (var s in states.Where(s => s.parameter == name).ToList())
            {
                if (value && !s.active) Enter(s);
                else if (!value && s.active && s.length <= 0) Exit(s);
            }
        }

        public bool GetBool(string name) { object v; return parameters.TryGetValue(name, out v) && v is bool && (bool)v; }

        public void SetTrigger(string name)
        {
            parameters[name] = true;
            foreach (var s in states.Where(s => s.parameter == name).ToList())
            {
                if (s.active) Exit(s);
                Enter(s);
            }
        }

        public void SetInteger(string name, int value) { parameters[name] = value; }

        public void SetIKPosition(AvatarIKGoal goal, Vector3 goalPosition) { ikPositions[goal] = goalPosition; }
        public void SetIKPositionWeight(AvatarIKGoal goal, float value) { ikWeights[goal] = value; }
        public Vector3 GetIKPosition(AvatarIKGoal goal) { Vector3 v; return ikPositions.TryGetValue(goal, out v) ? v : Vector3.zero; }
        public float GetIKPositionWeight(AvatarIKGoal goal) { float v; return ikWeights.TryGetValue(goal, out v) ? v : 0f; }
        public void SetLookAtWeight(float weight) { lookAtWeight = weight; }
        public void SetLookAtPosition(Vector3 lookAtPosition) { this.lookAtPosition = lookAtPosition; }

        void Enter(State s)
        {
            s.active = true;
            s.enteredAt = Time.time;
            Engine.Output("[animator] " + name + " enters " + s.parameter);
            foreach (var b in s.behaviours) Guard(b, "OnStateEnter", () => b.OnStateEnter(this, new AnimatorStateInfo(), 0));
        }

        void Exit(State s)
        {
            s.active = false;
            Engine.Output("[animator] " + name + " leaves " + s.parameter);
            foreach (var b in s.behaviours) Guard(b, "OnStateExit", () => b.OnStateExit(this, new AnimatorStateInfo(), 0));
            if (s.endMessage != null) gameObject.SendMessage(s.endMessage);
        }

        static void Guard(StateMachineBehaviour b, string what, System.Action call)
        {
            try { call(); }
            catch (System.Exception e) { Engine.Report(b.GetType().Name + "." + what, e); }
        }

        /// <summary>One frame of the states, then the IK pass.</summary>
        internal void Tick()
        {
            foreach (var s in states.Where(s => s.active).ToList())
            {
                foreach (var b in s.behaviours) Guard(b, "OnStateUpdate", () => b.OnStateUpdate(this, new AnimatorStateInfo(), 0));
                if (s.active && s.length > 0 && Time.time >= s.enteredAt + s.length - 1e-5f) Exit(s);
            }
            ikPositions.Clear(); ikWeights.Clear(); // the IK goals hold for one pass: OnAnimatorIK sets them anew
            foreach (var c in gameObject.components.ToList())
                if (c is MonoBehaviour && !c.destroyed) Engine.Call((Behaviour)c, "OnAnimatorIK", 0, true);
        }
    }
}
