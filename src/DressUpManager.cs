/*
 * Restores and changes a dressed-up character's outfit across six categories: glasses, shoes,
 * hats, clothes, ties and bracelets. Start reads each category's saved index and shows only that
 * piece, then schedules a start vocal. Update raycasts on each click and uses the hit object's tag
 * to choose a category. It then activates the outfit piece whose name equals the tapped object's
 * name, hides the rest, and saves the new index. Picks also play particles, a sparkle sound and an
 * occasional praise vocal through SoundManagerDressUp, and for four categories they highlight the
 * chosen panel button.
 */
using AIS;
using DG.Tweening;
using System.Collections;
using UnityEngine;

public class DressUpManager : MonoBehaviour
{
    /// <summary>
    /// Outfit pieces on the character; within each array at most one stays active, chosen by index
    /// in Start and by matching name in Update.
    /// </summary>
    public GameObject[] Glasses;
    public GameObject[] Shoes;
    public GameObject[] Hats;
    public GameObject[] Cloths;
    public GameObject[] Ties;
    public GameObject[] Bracelets;
    public Camera cam;
    /// <summary>
    /// Default garment shown until clothing is chosen or restored; this class only ever hides it.
    /// </summary>
    public GameObject nappy;
    /// <summary>
    /// Filled by hitObject on every raycast and reused between calls.
    /// </summary>
    RaycastHit hit;
    /// <summary>
    /// Update sets its IsSelected parameter to true on every category pick, and this class never
    /// sets it back.
    /// </summary>
    public Animator anim;

    public ParticleSystem GlassParticle;
    public ParticleSystem HatParticle;
    public ParticleSystem ClothParticle;
    public ParticleSystem ShoesParticle;
    public ParticleSystem BraceletParticle;
    /// <summary>
    /// Gates the start vocal; Start clears it and StartVocal sets it after playing. Being static,
    /// it is shared by every instance of this class.
    /// </summary>
    static bool isVocal;

    public Shader zoomer;
    public Shader Original;

    /// <summary>
    /// The object hit by the latest click, or null when the ray hit nothing; zoomeffect reads it
    /// too.
    /// </summary>
    GameObject tapped;

    /// <summary>
    /// Selection buttons: the tapped one gets its PartsAnimation enabled and its siblings get it
    /// disabled. Hats and bracelets have no such panel array.
    /// </summary>
    public GameObject[] GlassPanel;
    public GameObject[] TiePanel;
    public GameObject[] ClothPanel;
    public GameObject[] ShoePanel;

    /// <summary>
    /// One shared burst that is moved onto whichever panel button was tapped.
    /// </summary>
    public ParticleSystem ItemParticles;

    private void Start()
    {
        isVocal = false;
        int savedIndex;

        // A category is restored only if its key was saved; otherwise the scene's own active
        // states are kept. A saved index outside the array hides every piece in that category,
        // e.g. index 5 with four cloths leaves none active.
        if (PlayerPrefs.HasKey("Cloths"))
        {
            PlayerPrefsX.GetInt("Cloths", out savedIndex);
            // Hidden as soon as a clothing key exists, even if the saved index matches no piece.
            nappy.SetActive(false);
            for (int i = 0; i < Cloths.Length; i++)
            {
                if (i == savedIndex)
                {
                    Cloths[savedIndex].SetActive(true);
                }
                else
                {
                    Cloths[i].SetActive(false);
                }
            }
        }
        if (PlayerPrefs.HasKey("Glasses"))
        {
            PlayerPrefsX.GetInt("Glasses", out savedIndex);
            for (int i = 0; i < Glasses.Length; i++)
            {
                if (i == savedIndex)
                {
                    Glasses[savedIndex].SetActive(true);
                }
                else
                {
                    Glasses[i].SetActive(false);
                }
            }
        }
        if (PlayerPrefs.HasKey("Hats"))
        {
            PlayerPrefsX.GetInt("Hats", out savedIndex);
            for (int i = 0; i < Hats.Length; i++)
            {
                if (i == savedIndex)
                {
                    Hats[savedIndex].SetActive(true);
                }
                else
                {
                    Hats[i].SetActive(false);
                }
            }
        }
        if (PlayerPrefs.HasKey("Bracelets"))
        {
            PlayerPrefsX.GetInt("Bracelets", out savedIndex);
            for (int i = 0; i < Bracelets.Length; i++)
            {
                if (i == savedIndex)
                {
                    Bracelets[savedIndex].SetActive(true);
                }
                else
                {
                    Bracelets[i].SetActive(false);
                }
            }
        }
        if (PlayerPrefs.HasKey("Ties"))
        {
            PlayerPrefsX.GetInt("Ties", out savedIndex);
            for (int i = 0; i < Ties.Length; i++)
            {
                if (i == savedIndex)
                {
                    Ties[savedIndex].SetActive(true);
                }
                else
                {
                    Ties[i].SetActive(false);
                }
            }
        }
        if (PlayerPrefs.HasKey("Shoes"))
        {
            PlayerPrefsX.GetInt("Shoes", out savedIndex);
            for (int i = 0; i < Shoes.Length; i++)
            {
                if (i == savedIndex)
                {
                    Shoes[savedIndex].SetActive(true);
                }
                else
                {
                    Shoes[i].SetActive(false);
                }
            }
        }

        // By the time the half-second wait ends, Start has run for objects active at scene load,
        // including the SoundManagerDressUp that sets its static instance.
        StartCoroutine(StartVocal());
    }

    IEnumerator StartVocal()
    {
        yield return new WaitForSeconds(0.5f);
        // Because Start cleared the flag, this plays once after each Start; setting it afterwards
        // stops a second pending coroutine from repeating the clip.
        if (!isVocal)
        {
            AudioManager.Instance.PlayVocalAudio(SoundManagerDressUp.instance.start);
            isVocal = true;
        }
    }


    private void Update()
    {
        // Only the frame the primary button goes down triggers a pick; holding it does nothing
        // further.
        if (InputX.GetMouseButtonDown(0))
        {
            tapped = hitObject();

            if (tapped != null)
            {
                // The tag picks the category. Each branch is a separate if, but an object has one
                // tag, so at most one branch runs per click.
                if (tapped.tag == "glasses")
                {
                    anim.SetBool("IsSelected", true);

                    // Only the exact tapped panel object is highlighted and gets the particle
                    // burst, placed at its x and y with z fixed at 2.
                    for (int i = 0; i < GlassPanel.Length; i++)
                    {
                        if (tapped == GlassPanel[i])
                        {
                            ItemParticles.Play();
                            ItemParticles.transform.position = new Vector3(GlassPanel[i].transform.position.x, GlassPanel[i].transform.position.y, 2);
                            GlassPanel[i].GetComponent<PartsAnimation>().enabled = true;
                        }
                        else
                        {
                            GlassPanel[i].GetComponent<PartsAnimation>().enabled = false;
                        }
                    }


                    // Matching is by name, so a panel button must share its name with the piece it
                    // selects. E.g. with three glasses and a tap named like Glasses[1], pieces 0
                    // and 2 hide, piece 1 shows and 1 is saved. If no name matches, every glass is
                    // hidden and nothing is saved.
                    for (int j = 0; j < Glasses.Length; j++)
                    {
                        if (tapped.name == Glasses[j].name)
                        {
                            Glasses[j].SetActive(true);

                            PlayerPrefsX.SetInt("Glasses", j);
                            GlassParticle.Play();

                            AudioManager.Instance.PlayAmbienceBGAudio(SoundManagerDressUp.instance.sparkle);

                            // Praise is tried only when the vocal source is idle, so it does not
                            // cut off the start vocal or earlier praise; PlayAppriciationVocal
                            // then plays one only some of the time.
                            if (!AudioManager.Instance.audioSource_Vocal.isPlaying)
                            {
                                SoundManagerDressUp.instance.PlayAppriciationVocal();
                            }
                        }
                        else
                        {
                            Glasses[j].SetActive(false);
                        }
                    }
                    Debug.Log(tapped.name);
                }
                // Same flow as glasses: panel highlight, then name match, save and effects.
                if (tapped.tag == "shoes")
                {
                    anim.SetBool("IsSelected", true);

                    for (int i = 0; i < ShoePanel.Length; i++)
                    {
                        if (tapped == ShoePanel[i])
                        {
                            ItemParticles.Play();
                            ItemParticles.transform.position = new Vector3(ShoePanel[i].transform.position.x, ShoePanel[i].transform.position.y, 2);
                            ShoePanel[i].GetComponent<PartsAnimation>().enabled = true;
                        }
                        else
                        {
                            ShoePanel[i].GetComponent<PartsAnimation>().enabled = false;
                        }
                    }


                    Debug.Log(tapped.name);

                    for (int j = 0; j < Shoes.Length; j++)
                    {
                        if (tapped.name == Shoes[j].name)
                        {
                            Shoes[j].SetActive(true);
                            PlayerPrefsX.SetInt("Shoes", j);
                            ShoesParticle.Play();
                            AudioManager.Instance.PlayAmbienceBGAudio(SoundManagerDressUp.instance.sparkle);

                            if (!AudioManager.Instance.audioSource_Vocal.isPlaying)
                            {
                                SoundManagerDressUp.instance.PlayAppriciationVocal();
                            }
                        }
                        else
                        {
                            Shoes[j].SetActive(false);
                        }
                    }
                }
                // Bracelets and hats have no panel array, so they get no button highlight or
                // ItemParticles burst.
                if (tapped.tag == "bracelets")
                {
                    anim.SetBool("IsSelected", true);
                    Debug.Log(tapped.name);
                    for (int j = 0; j < Bracelets.Length; j++)
                    {
                        if (tapped.name == Bracelets[j].name)
                        {
                            Bracelets[j].SetActive(true);
                            PlayerPrefsX.SetInt("Bracelets", j);
                            BraceletParticle.Play();
                            AudioManager.Instance.PlayAmbienceBGAudio(SoundManagerDressUp.instance.sparkle);

                            if (!AudioManager.Instance.audioSource_Vocal.isPlaying)
                            {
                                SoundManagerDressUp.instance.PlayAppriciationVocal();
                            }
                        }
                        else
                        {
                            Bracelets[j].SetActive(false);
                        }
                    }
                }
                if (tapped.tag == "hats")
                {
                    anim.SetBool("IsSelected", true);
                    Debug.Log(tapped.name);
                    for (int j = 0; j < Hats.Length; j++)
                    {
                        if (tapped.name == Hats[j].name)
                        {
                            Hats[j].SetActive(true);

                            PlayerPrefsX.SetInt("Hats", j);
                            HatParticle.Play();
                            AudioManager.Instance.PlayAmbienceBGAudio(SoundManagerDressUp.instance.sparkle);


                            if (!AudioManager.Instance.audioSource_Vocal.isPlaying)
                            {
                                SoundManagerDressUp.instance.PlayAppriciationVocal();
                            }
                        }
                        else
                        {
                            Hats[j].SetActive(false);
                        }
                    }
                }
                if (tapped.tag == "cloths")
                {
                    anim.SetBool("IsSelected", true);

                    for (int i = 0; i < ClothPanel.Length; i++)
                    {
                        if (tapped == ClothPanel[i])
                        {
                            ItemParticles.Play();
                            ItemParticles.transform.position = new Vector3(ClothPanel[i].transform.position.x, ClothPanel[i].transform.position.y, 2);
                            ClothPanel[i].GetComponent<PartsAnimation>().enabled = true;
                        }
                        else
                        {
                            ClothPanel[i].GetComponent<PartsAnimation>().enabled = false;
                        }
                    }

                    // Any clothing pick hides the nappy; Start hides it too for a saved outfit.
                    nappy.SetActive(false);
                    Debug.Log(tapped.name);
                    // The index saved here is what Start later restores, and its presence is also
                    // what makes Start hide the nappy.
                    for (int j = 0; j < Cloths.Length; j++)
                    {
                        if (tapped.name == Cloths[j].name)
                        {
                            Cloths[j].SetActive(true);
                            PlayerPrefsX.SetInt("Cloths", j);
                            ClothParticle.Play();
                            AudioManager.Instance.PlayAmbienceBGAudio(SoundManagerDressUp.instance.sparkle);

                            if (!AudioManager.Instance.audioSource_Vocal.isPlaying)
                            {
                                SoundManagerDressUp.instance.PlayAppriciationVocal();
                            }
                        }
                        else
                        {
                            Cloths[j].SetActive(false);
                        }
                    }
                }
                if (tapped.tag == "ties")
                {
                    anim.SetBool("IsSelected", true);

                    for (int i = 0; i < TiePanel.Length; i++)
                    {
                        if (tapped == TiePanel[i])
                        {
                            ItemParticles.Play();
                            ItemParticles.transform.position = new Vector3(TiePanel[i].transform.position.x, TiePanel[i].transform.position.y, 2);
                            TiePanel[i].GetComponent<PartsAnimation>().enabled = true;
                        }
                        else
                        {
                            TiePanel[i].GetComponent<PartsAnimation>().enabled = false;
                        }
                    }

                    Debug.Log(tapped.name);
                    for (int j = 0; j < Ties.Length; j++)
                    {
                        if (tapped.name == Ties[j].name)
                        {
                            Ties[j].SetActive(true);

                            PlayerPrefsX.SetInt("Ties", j);
                            // Ties reuse ClothParticle; there is no separate tie particle field.
                            ClothParticle.Play();
                            AudioManager.Instance.PlayAmbienceBGAudio(SoundManagerDressUp.instance.sparkle);

                            if (!AudioManager.Instance.audioSource_Vocal.isPlaying)
                            {
                                SoundManagerDressUp.instance.PlayAppriciationVocal();
                            }
                        }
                        else
                        {
                            Ties[j].SetActive(false);
                        }
                    }
                }

            }
        }
    }

    /// <summary>
    /// Shrinks the object to 0.8 scale over half a second with DOTween, waits out that tween, then
    /// scales back to 1 over another half second, so one pulse takes a second.
    /// </summary>
    IEnumerator zoom(GameObject Obj)
    {
        Debug.Log("zoom");

        Obj.transform.DOScale(new Vector3(0.8f, 0.8f, 0.8f), 0.5f);
        yield return new WaitForSeconds(0.5f);
        Obj.transform.DOScale(new Vector3(1, 1, 1), 0.5f);
    }


    /// <summary>
    /// Restarts the pulse on the currently tapped object, so tapped must be non-null when this
    /// runs.
    /// </summary>
    void zoomeffect()
    {
        Debug.Log("zoomeffect");

        StopCoroutine(zoom(tapped));

        StartCoroutine(zoom(tapped));

    }

    /// <summary>
    /// Casts from the camera through the pointer position and returns the nearest collider's
    /// object, or null on a miss, which Update treats as no pick.
    /// </summary>
    GameObject hitObject()
    {
        var ray = cam.ScreenPointToRay(InputX.mousePosition);
        if (Physics.Raycast(ray, out hit))
        {

            return hit.collider.gameObject;
        }
        return null;

    }



}
