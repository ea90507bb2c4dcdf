/*
 * Starts the assigned background music at Start, muted when the saved "bgmoff" value is nonzero,
 * and keeps the last-started instance in a static field for other code.
 */
using UnityEngine;

public class InGameBgm : MonoBehaviour
{
    public AudioSource thisaudio;
    public static InGameBgm instance;
    // Use this for initialization
    void Start ()
    {
        instance = this;
        SetBgm();
    }
    public void OFFBGM()
    {
        thisaudio.mute = true;
    }
    public void SetBgm()
    {
        if (PlayerPrefs.GetInt("bgmoff") == 0)
        {
            // Both branches start playback, so later unmuting resumes audio without another Play
            // call.
            thisaudio.Play();
            thisaudio.mute = false;
        }
        else
        {
            thisaudio.Play();
            thisaudio.mute = true;
        }
    }
}
