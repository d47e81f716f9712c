/*
 * Hold-to-drive control for the street scene. While idle it replays a hand hint every 2 seconds.
 * While pressed or dragged it sets the static flags Rotation.isRotate and StreetManager.isMove,
 * which StreetManager.Update polls. It also runs the Animations component on btn only while held.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class Accelerator : MonoBehaviour
{
    public GameObject startHand;
    public GameObject EndHand;
    private Vector3 startPos;
    private Vector3 endPos;
    public GameObject btn;

    private void OnEnable()
    {
        InvokeRepeating("handIndication", 0.0f, 2.0f);
    }

    void Start()
    {
        // Captured after OnEnable has already scheduled the first hint at 0 s; every hint run
        // resets startHand here.
        startPos = startHand.transform.position;
        endPos = EndHand.transform.position;
    }

    void handIndication()
    {
        StartCoroutine(handAnimation());
    }


    IEnumerator handAnimation()
    {
        startHand.SetActive(true);
        startHand.transform.position = startPos;
        startHand.transform.DOMove(EndHand.transform.position, 1);
        // 0.9 s lets the 1-second tween nearly finish before the end hand is shown for 0.5 s.
        yield return new WaitForSeconds(0.9f);
        startHand.SetActive(false);
        EndHand.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        EndHand.SetActive(false);
    }

    private void OnMouseDown()
    {
        // The hint stops once touched; only a fresh OnEnable schedules it again.
        CancelInvoke("handIndication");

        btn.GetComponent<Animations>().enabled = true;
        if (!StreetManager.isStreetViewCompleted)
        {
            Rotation.isRotate = true;
            StreetManager.isMove = true;
        }
    }

    private void OnMouseDrag()
    {
        if (!StreetManager.isStreetViewCompleted)
        {
            Rotation.isRotate = true;
            StreetManager.isMove = true;
        }
    }

    private void OnMouseUp()
    {
        btn.GetComponent<Animations>().enabled = false;

        StreetManager.isMove = false;
        TestMethod();
    }

    [Obsolete("This is Deprecated")]
    private void TestMethod()
    {
        Debug.Log("asda");
    }
}
