/*
 * BtnMove steps btn's material texture through btnTexture indices 1, 2 and 3 at 2-second
 * intervals, so the array needs at least four entries. A caller must run it with StartCoroutine,
 * and instance is only set once Start has run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BtnManager : MonoBehaviour
{

    public GameObject btn;
    public Texture[] btnTexture;

    public static BtnManager instance;

    void Start()
    {
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public IEnumerator BtnMove()
    {
        btn.GetComponent<Renderer>().material.mainTexture = btnTexture[1];
        yield return new WaitForSeconds(2.0f);
        btn.GetComponent<Renderer>().material.mainTexture = btnTexture[2];
        yield return new WaitForSeconds(2.0f);
        btn.GetComponent<Renderer>().material.mainTexture = btnTexture[3];
    }
}
