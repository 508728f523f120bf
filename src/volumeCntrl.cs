using UnityEngine;
using UnityEngine.UI;

public class volumeCntrl : MonoBehaviour {
    public Image soundIMage;
    public Sprite soundOn;
    public Sprite soundOff;
    public bool isSoundOn;
    public AudioSource source;

    void Start()
    {
        // The icon always starts as on and source.mute is left as it is, so the flag starts on too.
        isSoundOn = true;
        soundIMage.sprite = soundOn;
    }

    /// <summary>
    /// Flips the flag, the icon and source.mute together so they stay in step.
    /// </summary>
    public void toggleSound()
    {
        if (isSoundOn)
        {
            isSoundOn = false;
            soundIMage.sprite = soundOff;
            source.mute = true;            
        }
        else
        {
            isSoundOn = true;
            soundIMage.sprite = soundOn;
            source.mute = false;
        }
    }
}
