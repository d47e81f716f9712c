/*
 * Runs the dress-up scene's menu and wardrobe panels. The settings button slides the level and
 * sound buttons out to their marker positions and back. The sound button toggles AudioManager's
 * state and its own texture, and Escape or the level button loads Level_Scene. Each of the six
 * category actions gives its Main object the Zoomer shader and the other five the Normal shader,
 * plays a tap, then starts a camera tween and a category coroutine in the same frame. The category
 * coroutine turns AIS.InputX off, slides other categories' items out to panelOut's x, brings its
 * own container and items in, enables the container's Scroll component and finally turns input
 * back on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AIS;
using PRIDALIN.Promotion;
using PRIDALIN.Scroll;
using DG.Tweening;
public class UIManagerDressUp : MonoBehaviour
{
    #region Variables
    /// <summary>
    /// Closing the settings menu sends the level and sound buttons back to this object's x.
    /// </summary>
    public GameObject setting;
    public GameObject level;
    public GameObject sound;
    public GameObject levelPos;
    public GameObject soundPos;
    public Texture soundOn;
    public Texture soundOff;
    public static bool isSound;
    /// <summary>
    /// True once the settings buttons are out. It only flips 0.5 s after a toggle, through Invoke,
    /// so a second tap inside that window repeats the same direction.
    /// </summary>
    public static bool isClicked;
    public GameObject panelIn;
    public GameObject panelOut;
    public GameObject Glasses;
    public GameObject Hats;
    public GameObject Shoes;
    public GameObject Cloths;
    public GameObject Ties;
    public GameObject Bracelets;
    public GameObject GlassMain;
    public GameObject HatMain;
    public GameObject ClothMain;
    public GameObject ShoesMain;
    public GameObject BraceletMain;
    public GameObject TieMain;
    /// <summary>
    /// Per-category item lists. The capitalised GameObjects above are their containers, and each
    /// container carries the Scroll component enabled by its coroutine.
    /// </summary>
    public GameObject[] glasses;
    public GameObject[] hats;
    public GameObject[] shoes;
    public GameObject[] cloths;
    public GameObject[] ties;
    public GameObject[] bracelets;
    public Camera mainCam;
    public GameObject panel;
    public GameObject panelpos;
    /// <summary>
    /// Zoomer goes on the selected category's Main renderer and Normal on the other five.
    /// </summary>
    public Shader Zoomer,Normal;
    #endregion
    #region Methods
    /// <summary>
    /// Start matches the sound button's texture to AudioManager.SoundState and reapplies that
    /// state.
    /// </summary>
    void Start()
    {
        
        isSound = false;
        isClicked = false;
        if (AudioManager.Instance.SoundState)
        {
            AudioManager.Instance.Sound_State(true);
            sound.GetComponent<Renderer>().material.mainTexture = soundOn;
        }
        else
        {
            sound.GetComponent<Renderer>().material.mainTexture = soundOff;
            AudioManager.Instance.Sound_State(false);
        }
    }
    /// <summary>
    /// Awake runs before Start; if the promotion singleton does not exist, the scene at build index
    /// 0 is loaded instead.
    /// </summary>
    void Awake()
    {
        if (PRIDALINPromotion.Instance == null)
        {
            Application.LoadLevel(0);
            return;
        }
    }
    void Update()
    {
        // Escape returns to Level_Scene from any state, including in the middle of a panel
        // transition.
        if (InputX.GetKeyUp(KeyCode.Escape))
        {
            Application.LoadLevel("Level_Scene");
        }
    }
    void OnEnable()
    {
    }
    /// <summary>
    /// Invoked 0.5 s after the opening tween, which marks the menu as out.
    /// </summary>
    void ResetFlag()
    {
        isClicked = true;
    }
    /// <summary>
    /// Invoked 0.5 s after the closing tween, which marks the menu as in.
    /// </summary>
    void SetFlag()
    {
        isClicked = false;
    }
    /// <summary>
    /// Both tweens last 0.5 s, matching the Invoke delay, so the flag changes as the slide
    /// finishes.
    /// </summary>
    void Action_Setting()
    {
        AudioManager.Instance.PlayOneShotAduio(SoundManagerDressUp.instance.tap);
        if (!isClicked)
        {
            level.transform.DOMoveX(levelPos.transform.position.x, 0.5f);
            sound.transform.DOMoveX(soundPos.transform.position.x, 0.5f);
            Invoke("ResetFlag", 0.5f);
        }
        else
        {
            level.transform.DOMoveX(setting.transform.position.x, 0.5f);
            sound.transform.DOMoveX(setting.transform.position.x, 0.5f);
            Invoke("SetFlag", 0.5f);
        }
    }
    /// <summary>
    /// The texture always shows the new state: turning sound off shows soundOff, and turning it on
    /// shows soundOn.
    /// </summary>
    void Action_Sound()
    {
        AudioManager.Instance.PlayOneShotAduio(SoundManagerDressUp.instance.tap);
        if (AudioManager.Instance.SoundState)
        {
            AudioManager.Instance.Sound_State(false);
            sound.GetComponent<Renderer>().material.mainTexture = soundOff;
        }
        else
        {
            sound.GetComponent<Renderer>().material.mainTexture = soundOn;
            AudioManager.Instance.Sound_State(true);
        }
    }
    void Action_Level()
    {
        AudioManager.Instance.PlayOneShotAduio(SoundManagerDressUp.instance.tap);
        Debug.Log("Level");
        Application.LoadLevel("Level_Scene");
    }
    /// <summary>
    /// All six category actions follow this pattern and differ only in the Zoomer target, the
    /// coroutine and the camera target.
    /// </summary>
    void Action_Glasses()
    {
        GlassMain.GetComponent<Renderer>().material.shader =Zoomer;
        HatMain.GetComponent<Renderer>().material.shader = Normal;
        ShoesMain.GetComponent<Renderer>().material.shader = Normal;
        TieMain.GetComponent<Renderer>().material.shader = Normal;
        ClothMain.GetComponent<Renderer>().material.shader = Normal;
        BraceletMain.GetComponent<Renderer>().material.shader = Normal;
        AudioManager.Instance.PlayOneShotAduio(SoundManagerDressUp.instance.tap);
        StartCoroutine(GlassMove());
        // The camera tween and GlassMove start in the same frame and run in parallel.
        StartCoroutine(CameraMove(new Vector3(-0.09f, 0.9f, -9.2f)));
    }
    void Action_Cloths()
    {
        ClothMain.GetComponent<Renderer>().material.shader = Zoomer;
        HatMain.GetComponent<Renderer>().material.shader = Normal;
        ShoesMain.GetComponent<Renderer>().material.shader = Normal;
        TieMain.GetComponent<Renderer>().material.shader = Normal;
        GlassMain.GetComponent<Renderer>().material.shader = Normal;
        BraceletMain.GetComponent<Renderer>().material.shader = Normal;
        AudioManager.Instance.PlayOneShotAduio(SoundManagerDressUp.instance.tap);
        StartCoroutine(ClothMove());
        StartCoroutine(CameraMove(new Vector3(-0.09f, 0.9f, -9.2f)));
    }
    void Action_Shoes()
    {
        ShoesMain.GetComponent<Renderer>().material.shader = Zoomer;
        HatMain.GetComponent<Renderer>().material.shader = Normal;
        ClothMain.GetComponent<Renderer>().material.shader = Normal;
        TieMain.GetComponent<Renderer>().material.shader = Normal;
        GlassMain.GetComponent<Renderer>().material.shader = Normal;
        BraceletMain.GetComponent<Renderer>().material.shader = Normal;
        AudioManager.Instance.PlayOneShotAduio(SoundManagerDressUp.instance.tap);
        StartCoroutine(ShoesMove());
        StartCoroutine(CameraMove(new Vector3(-0.09f, 0.9f, -9.2f)));
    }
    void Action_Bracelets()
    {
        BraceletMain.GetComponent<Renderer>().material.shader = Zoomer;
        HatMain.GetComponent<Renderer>().material.shader = Normal;
        ShoesMain.GetComponent<Renderer>().material.shader = Normal;
        TieMain.GetComponent<Renderer>().material.shader = Normal;
        GlassMain.GetComponent<Renderer>().material.shader = Normal;
        ClothMain.GetComponent<Renderer>().material.shader = Normal;
        AudioManager.Instance.PlayOneShotAduio(SoundManagerDressUp.instance.tap);
        StartCoroutine(BraceletMove());
        // The bracelet view uses camera z -9.18; the other five categories use -9.2.
        StartCoroutine(CameraMove(new Vector3(-0.09f, 0.9f, -9.18f)));
    }
    void Action_Ties()
    {
        TieMain.GetComponent<Renderer>().material.shader = Zoomer;
        HatMain.GetComponent<Renderer>().material.shader = Normal;
        ShoesMain.GetComponent<Renderer>().material.shader = Normal;
        ClothMain.GetComponent<Renderer>().material.shader = Normal;
        GlassMain.GetComponent<Renderer>().material.shader = Normal;
        BraceletMain.GetComponent<Renderer>().material.shader = Normal;
        AudioManager.Instance.PlayOneShotAduio(SoundManagerDressUp.instance.tap);
        StartCoroutine(TieMove());
        StartCoroutine(CameraMove(new Vector3(-0.09f, 0.9f, -9.2f)));
    }
    void Action_Hats()
    {
        HatMain.GetComponent<Renderer>().material.shader = Zoomer;
        ClothMain.GetComponent<Renderer>().material.shader = Normal;
        ShoesMain.GetComponent<Renderer>().material.shader = Normal;
        TieMain.GetComponent<Renderer>().material.shader = Normal;
        GlassMain.GetComponent<Renderer>().material.shader = Normal;
        BraceletMain.GetComponent<Renderer>().material.shader = Normal;
        AudioManager.Instance.PlayOneShotAduio(SoundManagerDressUp.instance.tap);
        StartCoroutine(HatMove());
        StartCoroutine(CameraMove(new Vector3(-0.09f, 0.9f, -9.2f)));
    }
    /// <summary>
    /// Turns input off but never back on; input returns only when the category coroutine started
    /// alongside it finishes.
    /// </summary>
    IEnumerator CameraMove(Vector3 camPos)
    {
        AIS.InputX.enabled = false;
        mainCam.transform.DOMove(camPos, 0.5f);
        yield return new WaitForSeconds(0.5f);
    }
    /// <summary>
    /// Waits 0.5 s, tweens the container to v, then 0.1 s later starts a second tween toward y 0.
    /// That second tween uses the container's x and z at that moment.
    /// </summary>
    IEnumerator ScrollEffect(GameObject Obj, Vector3 v)
    {
        AIS.InputX.enabled = false;
        yield return new WaitForSeconds(0.5f);
        Obj.transform.DOMove(v, 0.5f);
        // v was captured when the caller started this coroutine, so a container already moving at
        // that time keeps its earlier x and z.
        yield return new WaitForSeconds(0.1f);
        Obj.transform.DOMove(new Vector3(Obj.transform.position.x, 0, Obj.transform.position.z), 0.5f);
       
    }
    /// <summary>
    /// Unlike the other category coroutines, this one slides the Glasses, Cloths, Shoes and Ties
    /// containers out on x as well. It makes no y moves afterward and restores input after about
    /// 0.2 s.
    /// </summary>
    IEnumerator HatMove()
    {    
        AIS.InputX.enabled = false;
        for (int i = 0; i < glasses.Length; i++)
        {
         glasses[i].transform.DOMoveX(panelOut.transform.position.x, 0.5f);
          // The container tween is reissued on every pass and runs only if the array has items; an
          // empty glasses array leaves Glasses in place.
          Glasses.transform.DOMoveX(panelOut.transform.position.x, 0.5f);  
        }
        for (int i = 0; i < cloths.Length; i++)
        {
            cloths[i].transform.DOMoveX(panelOut.transform.position.x, 0.5f);
            Cloths.transform.DOMoveX(panelOut.transform.position.x, 0.5f);
        }
        for (int i = 0; i < shoes.Length; i++)
        {
            shoes[i].transform.DOMoveX(panelOut.transform.position.x,0.5f);
            Shoes.transform.DOMoveX(panelOut.transform.position.x, 0.5f);
        }
        for (int i = 0; i < ties.Length; i++)
        {
         ties[i].transform.DOMoveX(panelOut.transform.position.x, 0.5f);
         Ties.transform.DOMoveX(panelOut.transform.position.x, 0.5f);      
        }
        for (int i = 0; i < bracelets.Length; i++)
        {
         bracelets[i].transform.DOMoveX(panelOut.transform.position.x, 0.5f);
        }
        // The 0.1 s pause lets the outgoing slides begin before the panel and the new items move
        // in.
        yield return new WaitForSeconds(0.1f);
        panel.transform.DOMove(panelpos.transform.position, 0.3f);
        Hats.SetActive(true);
        for (int i = 0; i < hats.Length; i++)
            {
            hats[i].SetActive(true);
            hats[i].transform.DOMoveX(panelIn.transform.position.x, 0.5f);
            // One ScrollEffect starts per item, so a container with four hats receives four
            // identical tween pairs toward y 12.
            StartCoroutine(ScrollEffect(Hats, new Vector3(Hats.transform.position.x, 12.0f, Hats.transform.position.z)));
            }
        yield return new WaitForSeconds(0.1f);
        // Scrolling is enabled 0.1 s after the items start moving in.
        Hats.GetComponent<Scroll>().enabled = true;
        AIS.InputX.enabled = true;
    }
    /// <summary>
    /// Outgoing slides take 0.3 s here, except hats at 0.5 s. Input stays off for about 0.8 s (0.1
    /// + 0.1 + 0.3 + 0.3).
    /// </summary>
    IEnumerator GlassMove()
    {
        AIS.InputX.enabled = false;
        for (int i = 0; i < bracelets.Length; i++)
            bracelets[i].transform.DOMoveX(panelOut.transform.position.x, 0.3f);
        for (int i = 0; i < cloths.Length; i++)
            cloths[i].transform.DOMoveX(panelOut.transform.position.x, 0.3f);
        for (int i = 0; i < ties.Length; i++)
            ties[i].transform.DOMoveX(panelOut.transform.position.x, 0.3f);
        for (int i = 0; i < hats.Length; i++)
            hats[i].transform.DOMoveX(panelOut.transform.position.x, 0.5f);
        for (int i = 0; i < shoes.Length; i++)
            shoes[i].transform.DOMoveX(panelOut.transform.position.x, 0.3f);
        yield return new WaitForSeconds(0.1f);
        panel.transform.DOMove(panelpos.transform.position, 0.3f);
        Glasses.SetActive(true);
        for (int i = 0; i < glasses.Length; i++)
        {
            glasses[i].SetActive(true);
            // The container's y tween to panelIn's height is reissued once per item.
            Glasses.transform.DOMoveY(panelIn.transform.position.y, 0.3f);
            glasses[i].transform.DOMoveX(panelIn.transform.position.x, 0.3f);
            StartCoroutine(ScrollEffect(Glasses, new Vector3(Glasses.transform.position.x, 12.0f, Glasses.transform.position.z)));
        }
        yield return new WaitForSeconds(0.1f);
        Glasses.GetComponent<Scroll>().enabled = true;
        // After a 0.3 s pause, the other containers move vertically. Cloths goes to a fixed y of
        // 6.8, Ties and Shoes go to panelOut's height, and Hats and Bracelets are left alone.
        yield return new WaitForSeconds(0.3f);
        Cloths.transform.DOMoveY(6.8f, 0.3f);
        Ties.transform.DOMoveY(panelOut.transform.position.y, 0.3f);
        Shoes.transform.DOMoveY(panelOut.transform.position.y, 0.3f);
        yield return new WaitForSeconds(0.3f);
        AIS.InputX.enabled = true;
    }
    /// <summary>
    /// Same flow as GlassMove, but the cloth container's target y is 6.8, both here and in
    /// ScrollEffect, instead of 12.
    /// </summary>
    IEnumerator ClothMove()
    {
        AIS.InputX.enabled = false;
        for (int i = 0; i < bracelets.Length; i++)
            bracelets[i].transform.DOMoveX(panelOut.transform.position.x, 0.3f);
        for (int i = 0; i < glasses.Length; i++)
            glasses[i].transform.DOMoveX(panelOut.transform.position.x, 0.3f);
        for (int i = 0; i < ties.Length; i++)
            ties[i].transform.DOMoveX(panelOut.transform.position.x, 0.3f);
        for (int i = 0; i < hats.Length; i++)
            hats[i].transform.DOMoveX(panelOut.transform.position.x, 0.3f);
        for (int i = 0; i < shoes.Length; i++)
            shoes[i].transform.DOMoveX(panelOut.transform.position.x, 0.3f);
        yield return new WaitForSeconds(0.1f);
        panel.transform.DOMove(panelpos.transform.position, 0.3f);
        Cloths.SetActive(true);
        for (int i = 0; i < cloths.Length; i++)
        {
            cloths[i].SetActive(true);
            cloths[i].transform.DOMoveX(panelIn.transform.position.x, 0.3f);
            // The y tween is repeated for each item, always to the fixed height 6.8.
            Cloths.transform.DOMoveY(6.8f, 0.3f);
            StartCoroutine(ScrollEffect(Cloths, new Vector3(Cloths.transform.position.x, 6.8f, Cloths.transform.position.z)));
        }
        yield return new WaitForSeconds(0.1f);
        Cloths.GetComponent<Scroll>().enabled = true;
        yield return new WaitForSeconds(0.3f);
        // Glasses, Ties and Shoes leave vertically once the cloth panel has settled.
        Glasses.transform.DOMoveY(panelOut.transform.position.y, 0.3f);
        Ties.transform.DOMoveY(panelOut.transform.position.y, 0.3f);
        Shoes.transform.DOMoveY(panelOut.transform.position.y, 0.3f);
        yield return new WaitForSeconds(0.3f);
        AIS.InputX.enabled = true;
    }
    /// <summary>
    /// Same flow as GlassMove for ties. Bracelet and hat items slide out over 0.5 s and the rest
    /// over 0.3 s.
    /// </summary>
    IEnumerator TieMove()
    {
        AIS.InputX.enabled = false;
        for (int i = 0; i < bracelets.Length; i++)
            bracelets[i].transform.DOMoveX(panelOut.transform.position.x, 0.5f);
        for (int i = 0; i < glasses.Length; i++)
            glasses[i].transform.DOMoveX(panelOut.transform.position.x, 0.3f);
        for (int i = 0; i < cloths.Length; i++)
            cloths[i].transform.DOMoveX(panelOut.transform.position.x, 0.3f);   
        for (int i = 0; i < hats.Length; i++)
            hats[i].transform.DOMoveX(panelOut.transform.position.x, 0.5f);
        for (int i = 0; i < shoes.Length; i++)
            shoes[i].transform.DOMoveX(panelOut.transform.position.x, 0.3f);
        yield return new WaitForSeconds(0.1f);
        panel.transform.DOMove(panelpos.transform.position, 0.3f);
        Ties.SetActive(true);
        for (int i = 0; i < ties.Length; i++)
        {
            ties[i].SetActive(true);
            Ties.transform.DOMoveY(panelIn.transform.position.y, 0.3f);
            ties[i].transform.DOMoveX(panelIn.transform.position.x, 0.3f);
            StartCoroutine(ScrollEffect(Ties, new Vector3(Ties.transform.position.x, 12.0f, Ties.transform.position.z)));
        }
        yield return new WaitForSeconds(0.1f);
        Ties.GetComponent<Scroll>().enabled = true;
        yield return new WaitForSeconds(0.3f);
        // Cloths returns to y 6.8 while Glasses and Shoes go to panelOut's height.
        Glasses.transform.DOMoveY(panelOut.transform.position.y, 0.3f);
        Cloths.transform.DOMoveY(6.8f, 0.3f);    
        Shoes.transform.DOMoveY(panelOut.transform.position.y, 0.3f);
        yield return new WaitForSeconds(0.3f);
        AIS.InputX.enabled = true;
    }
    /// <summary>
    /// Bracelets use 0.5 s slides, a 0.3 s first pause and no vertical moves for other containers.
    /// Input stays off for about 1.0 s (0.3 + 0.1 + 0.3 + 0.3).
    /// </summary>
    IEnumerator BraceletMove()
    {
        AIS.InputX.enabled = false;
        for (int i = 0; i < ties.Length; i++)
            ties[i].transform.DOMoveX(panelOut.transform.position.x, 0.5f);
        for (int i = 0; i < glasses.Length; i++)
            glasses[i].transform.DOMoveX(panelOut.transform.position.x, 0.5f);
        for (int i = 0; i < cloths.Length; i++)
            cloths[i].transform.DOMoveX(panelOut.transform.position.x, 0.5f);
        for (int i = 0; i < hats.Length; i++)
            hats[i].transform.DOMoveX(panelOut.transform.position.x, 0.5f);
        for (int i = 0; i < shoes.Length; i++)
            shoes[i].transform.DOMoveX(panelOut.transform.position.x, 0.5f); 
        // The longer 0.3 s pause matches the slower 0.5 s outgoing slides.
        yield return new WaitForSeconds(0.3f);
        panel.transform.DOMove(panelpos.transform.position, 0.5f);
        Bracelets.SetActive(true);
        for (int i = 0; i < bracelets.Length; i++)
        {
            bracelets[i].SetActive(true);
            bracelets[i].transform.DOMoveX(panelIn.transform.position.x, 0.5f);
            StartCoroutine(ScrollEffect(Bracelets, new Vector3(Bracelets.transform.position.x, 12.0f, Bracelets.transform.position.z)));       
        }
        yield return new WaitForSeconds(0.1f);
        Bracelets.GetComponent<Scroll>().enabled = true;
        // The two 0.3 s waits run back to back, giving 0.6 s before input returns.
        yield return new WaitForSeconds(0.3f);
        yield return new WaitForSeconds(0.3f);
        AIS.InputX.enabled = true;
    }
    /// <summary>
    /// Same flow as GlassMove for shoes. Bracelet items slide out over 0.5 s and the rest over 0.3
    /// s.
    /// </summary>
    IEnumerator ShoesMove()
    {
        AIS.InputX.enabled = false;
        for (int i = 0; i < bracelets.Length; i++)
            bracelets[i].transform.DOMoveX(panelOut.transform.position.x, 0.5f);
        for (int i = 0; i < glasses.Length; i++)
            glasses[i].transform.DOMoveX(panelOut.transform.position.x, 0.3f);
        for (int i = 0; i < cloths.Length; i++)
            cloths[i].transform.DOMoveX(panelOut.transform.position.x, 0.3f);
        for (int i = 0; i < hats.Length; i++)
            hats[i].transform.DOMoveX(panelOut.transform.position.x, 0.3f);
        for (int i = 0; i < ties.Length; i++)
            ties[i].transform.DOMoveX(panelOut.transform.position.x, 0.3f);
        yield return new WaitForSeconds(0.1f);
        panel.transform.DOMove(panelpos.transform.position, 0.3f);
        Shoes.SetActive(true);
        for (int i = 0; i < shoes.Length; i++)
        {
            shoes[i].SetActive(true);
            Shoes.transform.DOMoveY(panelIn.transform.position.y, 0.3f);
            shoes[i].transform.DOMoveX(panelIn.transform.position.x, 0.3f);
            StartCoroutine(ScrollEffect(Shoes, new Vector3(Shoes.transform.position.x, 12.0f, Shoes.transform.position.z)));
        }
        yield return new WaitForSeconds(0.1f);
        Shoes.GetComponent<Scroll>().enabled = true;
        yield return new WaitForSeconds(0.3f);
        // Glasses and Ties go to panelOut's height, and Cloths returns to y 6.8.
        Glasses.transform.DOMoveY(panelOut.transform.position.y, 0.3f);
        Cloths.transform.DOMoveY(6.8f, 0.3f);
        Ties.transform.DOMoveY(panelOut.transform.position.y, 0.3f);
        yield return new WaitForSeconds(0.3f);
        AIS.InputX.enabled = true;
    }
    #endregion
}
