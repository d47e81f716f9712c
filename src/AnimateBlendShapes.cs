/*
 * Plays an animation curve on one blend shape of this object's skinned mesh, sampling it each
 * frame at seconds since Start times Speed.
 */
using UnityEngine;

public class AnimateBlendShapes : MonoBehaviour {

    private SkinnedMeshRenderer skinMeshRndr;
    public int IndexOfBlendShape;
    private float timeStarted;
    public AnimationCurve curve;
    public float Speed = 1f;

    void Start() {
        skinMeshRndr = GetComponent<SkinnedMeshRenderer>();
        timeStarted = Time.time;
    }

    void LateUpdate() {
        float Elapsed = Time.time - timeStarted;

        float MyCurveValue = curve.Evaluate(Elapsed*Speed);

        // The curve value is scaled by 100, so a value of 0.5 becomes weight 50.
        skinMeshRndr.SetBlendShapeWeight(IndexOfBlendShape, (MyCurveValue * 100));
    }
}
