/*
 * Plays the Tyre_Image textures on Tyre as a flip-book at 24 frames per second while enabled. A
 * new pass starts every 0.2 seconds, and OnDisable cancels those repeating starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Animations : MonoBehaviour
{


    public Transform Tyre;
    public Texture2D[] Tyre_Image;

    void OnEnable()
    {
        Tyre.GetComponent<Renderer>().material.mainTexture = Tyre_Image[0];
        InvokeRepeating("RotationAnimation", 0.0f, 0.2f);
    }

    void RotationAnimation()
    {
        StartCoroutine("TyreAnimation");
    }

    IEnumerator TyreAnimation()
    {
        for (int i = 0; i < Tyre_Image.Length; i++)
        {
            Tyre.GetComponent<Renderer>().material.mainTexture = Tyre_Image[i];
            yield return new WaitForSeconds(1.0f / 24.0f);
        }
    }

    void OnDisable()
    {
        CancelInvoke("RotationAnimation");
    }
}
