/*
 * Mutes this object's AudioSource whenever the saved "Sound" setting is false. The setting is
 * re-read in Awake, Start and every frame, so a toggle in the settings applies right away.
 */
using UnityEngine;

public class XSoundAndMusic : MonoBehaviour
{
    bool Sound;
    AudioSource Audio;
    void Awake()
    {
        Audio = GetComponent<AudioSource>();
        Sound = PlayerPrefsX.GetBool("Sound");
        if (!Sound)
        {
            Audio.mute = true;
        }
        else
        {
            Audio.mute = false;
        }

    }
    // Start is called before the first frame update
    void Start()
    {
        Sound = PlayerPrefsX.GetBool("Sound");
        if (!Sound)
        {
            Audio.mute = true;
        }
        else
        {
            Audio.mute = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        Sound = PlayerPrefsX.GetBool("Sound");
        if (!Sound)
        {
            Audio.mute = true;
        }
        else
        {
            Audio.mute = false;
        }
    }
}
