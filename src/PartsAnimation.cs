using UnityEngine;

/// <summary>
/// While enabled, the panel item it sits on pulses in scale, 10% either way around the scale it had
/// at Awake; disabled, it returns to that scale.
/// </summary>
public class PartsAnimation : MonoBehaviour
{
    Vector3 defaultScale;

    void Awake()
    {
        defaultScale = transform.localScale;
    }

    void Update()
    {
        transform.localScale = defaultScale * (1 + 0.1f * Mathf.Sin(Time.time * 6f));
    }

    void OnDisable()
    {
        transform.localScale = defaultScale;
    }
}
