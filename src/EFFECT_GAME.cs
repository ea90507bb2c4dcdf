/*
 * Mutes this object's AudioSource on wake when the saved "effectoff" value is nonzero; unset or
 * zero leaves sound on.
 */
using UnityEngine;

public class EFFECT_GAME : MonoBehaviour {

    private AudioSource thisaudio;

    void Awake() {

        thisaudio = GetComponent<AudioSource>();

        if (PlayerPrefs.GetInt("effectoff") == 0) {
            thisaudio.mute = false;
        } else {
            thisaudio.mute = true;
        }
    }
}
