/*
 * Holds the dress-up audio clips and exposes itself through a static instance set in Start, which
 * DressUpManager uses to play the start vocal and occasional randomly chosen praise vocals.
 */
using UnityEngine;

public class SoundManagerDressUp : MonoBehaviour
{

    public AudioClip start;
    public AudioClip tap;

    public AudioClip sparkle;
    public AudioClip[] AppriciationVocal;


    public static SoundManagerDressUp instance;
    int RandomVocalID;

    // Use this for initialization
    private void Start()
    {
        instance = this;
    }

    // Update is called once per frame
    private void Update()
    {

    }

    public void PlayAppriciationVocal()
    {
        // The int overload's maximum is exclusive, giving 0 to 4; three of those five values play
        // a clip, about a 60% chance.
        RandomVocalID = Random.Range(0, 5);
        if(RandomVocalID ==0 || RandomVocalID == 2 || RandomVocalID == 4)
        {
            int randomID = Random.Range(0, AppriciationVocal.Length);

             AudioManager.Instance.audioSource_Vocal.Stop();
             AudioManager.Instance.audioSource_Vocal.loop = false;
             AudioManager.Instance.audioSource_Vocal.clip = AppriciationVocal[randomID];
             AudioManager.Instance.audioSource_Vocal.Play();
        }
    }
}
