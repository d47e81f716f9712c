/*
 * Runs a spoon-feeding interaction. A press on the object named "Spoone", while it is not yet
 * draggable, plays a scoop sequence: the spoon rotates, a soup portion appears and the soup
 * shrinks. After that the spoon follows the cursor until the button is released, and then it snaps
 * back to its starting position. Static fields hold the shared state: i counts pickups, isClick
 * marks a scoop in progress, and isDrag becomes true when a scoop ends. AIS.InputX input is
 * switched off for the length of each scoop.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using AIS;

public class DragHandlerKitchen : MonoBehaviour
{
    #region ENUMS

    #endregion

    #region Public_Variable

    #endregion

    #region Private_Variable
    /// <summary>
    /// Screen-space position of the rest point; only its z (depth) is reused, so dragging keeps the
    /// spoon at its original distance from the camera.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// World-space gap between the cursor and a point 0.03 above the rest position, measured at
    /// press time and added back while dragging.
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// Rest position captured in Start; Update and OnMouseDrag snap the spoon back to it.
    /// </summary>
    private Vector3 scanPos;
    private Vector3 IndPos;
    private Vector3 SpoonEuler;
    public GameObject UI;
    public GameObject SpoonInd;
    /// <summary>
    /// Pickup counter. The scoop plays only while it is 1 to 7, and from 3 on it shrinks the soup
    /// on all three axes.
    /// </summary>
    public static int i=0;
    public GameObject soup;
    public GameObject soupPart;
    public GameObject spoon;
    public Camera cam;
    public static bool isDrag,isClick,waiting;
    public GameObject IndicateFood;    
    #endregion

    #region Public_Callbacks
    public static DragHandlerKitchen instance;
    /// <summary>
    /// Static fields keep their values across scene loads, so Start resets them before the rest
    /// pose and the indicator's home position are captured.
    /// </summary>
    void Start()
    {
        i = 0;
        isDrag = false;
        isClick = false;
        instance = this;
        waiting = false;
        scanPos = transform.position;
        SpoonEuler = transform.eulerAngles;
        IndPos = IndicateFood.transform.position;
    }
    void OnEnable()
    {
    }   
    void Update()
    {
            // Releasing the button anywhere returns the spoon to rest, whether or not a drag was
            // in progress.
            if (InputX.GetMouseButtonUp(0))
            {
                UI.SetActive(true);
                transform.position = scanPos;
            }
            if (!isDrag)
            {
                UI.SetActive(true);
                // Before the first pickup, every frame starts another HintTimer coroutine. Each one
                // sets waiting after 5 s, which turns on the isDragging animator bool as a hint to
                // pick up the spoon.
                if (i < 1)
                {
                    StartCoroutine(HintTimer());
                    transform.position = scanPos;
                    if (waiting)
                    {
                       AnimationManagerKitchen.instance.anim.SetBool("isDragging", true);
                        waiting = false;
                    }
                }
            }
    }
    void OnMouseDown()
    {
        if (!enabled)
        {
            return;
        }
        // Any press clears the hint animation started by Update.
        AnimationManagerKitchen.instance.anim.SetBool("isDragging", false);
        // A pickup needs this exact object name, no drag mode yet, and MouthTrigger.isSpoonEnter
        // false.
        if (transform.name == "Spoone" && !isDrag && !MouthTrigger.isSpoonEnter)
        {
            SpoonInd.SetActive(false);
            i++;
            // Disabling the collider stops further OnMouseDown calls during the scoop;
            // SpoonAnimation turns it back on at the end.
            spoon.GetComponent<Collider>().enabled = false;
            isClick = true;
            // From the eighth pickup on, the scoop sequence no longer plays.
            if (i <= 7)
            {
                AnimationManagerKitchen.instance.anim.SetTrigger("IsSpoonPicked");
                StartCoroutine(SpoonAnimation());
                AudioManager.Instance.PlayOneShotAduio(SoundManagerKitchen.instance.tap);
            }
        }
        // Once drag mode is on, each press with i up to 7 flashes the food indicator.
        if (isDrag && i <= 7)
        {
            StartCoroutine(IndicateFoodAnimation());      
        }
        // Example: if scanPos is (0, 1, 2) and the cursor maps to (0.1, 1, 2) at the same depth,
        // offset becomes (-0.1, 0.03, 0).
        screenPoint = cam.WorldToScreenPoint(scanPos);
        offset = new Vector3(scanPos.x, scanPos.y+0.03f, scanPos.z) -
        cam.ScreenToWorldPoint(new Vector3(InputX.mousePosition.x, InputX.mousePosition.y, screenPoint.z));
    }  
    void OnMouseDrag()
    {
        if (!enabled)
        {
            return;
        }
        // Dragging is allowed only after a scoop has finished and not while another one runs.
        if (isDrag && !isClick)
        {
            UI.SetActive(false);
            var curScreenPoint = new Vector3(InputX.mousePosition.x, InputX.mousePosition.y, screenPoint.z);
            var curPosition = cam.ScreenToWorldPoint(curScreenPoint) + offset;
            // y is first clamped to 0.59–6 world units. The result is then pulled inside the
            // camera viewport (0–1 on both axes), so the spoon cannot leave the screen.
            transform.position = new Vector3(curPosition.x, Mathf.Clamp(curPosition.y, 0.59f, 6), curPosition.z);
            Vector3 viewPos = cam.WorldToViewportPoint(transform.position);
            viewPos.x = Mathf.Clamp01(viewPos.x);
            viewPos.y = Mathf.Clamp01(viewPos.y);
            transform.position = cam.ViewportToWorldPoint(viewPos);
        }
        // Before any pickup, a drag attempt snaps the spoon back to rest and restores its
        // rotation.
        if (!isDrag && !MouthTrigger.isSpoonEnter)
        {
            UI.SetActive(true);
            transform.position = scanPos;
            transform.eulerAngles = SpoonEuler;
        }
    }
    /// <summary>
    /// Three 0.5 s steps give a scoop of about 1.5 s, with input off throughout.
    /// </summary>
    IEnumerator SpoonAnimation()
    {
        AIS.InputX.enabled = false;
        spoon.transform.DORotate(new Vector3(0, 173, 0), 0.5f);
        yield return new WaitForSeconds(0.5f);
        soupPart.SetActive(true);
        // Example: from a scale of (1,1,1), pickup 1 gives (1,0.9,1), pickup 2 gives (1,0.8,1),
        // and pickup 3 gives (0.9,0.7,0.9).
        if (i < 3)
        {
            soup.transform.DOScale(new Vector3(soup.transform.localScale.x, soup.transform.localScale.y - 0.1f, soup.transform.localScale.z), 0.5f);
        }
        if (i >= 3)
        {
            soup.transform.DOScale(new Vector3(soup.transform.localScale.x - 0.1f, soup.transform.localScale.y - 0.1f, soup.transform.localScale.z - 0.1f), 0.5f);
        }
        spoon.transform.DORotate(new Vector3(0, 173, 307), 0.5f);
        yield return new WaitForSeconds(0.5f);
        spoon.transform.DORotate(new Vector3(0, 270, 307), 0.5f);
        yield return new WaitForSeconds(0.5f);
        // Collider, isClick and isDrag are restored before input comes back, so the next drag goes
        // to OnMouseDrag.
        spoon.GetComponent<Collider>().enabled = true;
        isClick = false;
        isDrag = true;
        AIS.InputX.enabled = true;
    }
    /// <summary>
    /// The indicator moves to a fixed world point, hides, and then tweens home while hidden, so the
    /// next flash starts from IndPos.
    /// </summary>
    IEnumerator IndicateFoodAnimation()
    {
        IndicateFood.SetActive(true);
        IndicateFood.transform.DOMove(new Vector3(0.089f, -0.72f, 1.365f), 0.5f);
        yield return new WaitForSeconds(0.5f);
        IndicateFood.SetActive(false);
        IndicateFood.transform.DOMove(IndPos, 0.5f);
    }
    /// <summary>
    /// Sets waiting after 5 s; Update reads it to trigger the pickup hint.
    /// </summary>
    IEnumerator HintTimer()
    {
        yield return new WaitForSeconds(5f);
        waiting = true;
    }
    #endregion
}
