/*
 * Exposes the tap clip through a static instance set in Start.
 */
using UnityEngine;

public class SoundManagerKitchen : MonoBehaviour
{

    public AudioClip tap;

    public static SoundManagerKitchen instance;

    void Start()
    {
        instance = this;
    }
}
