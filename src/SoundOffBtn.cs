/*
 * Stops the sound manager, disables this button's collider and shows the sound-on button. It
 * stores 1 in nSound_On_Off, which makes SoundStart skip the music.
 */
using UnityEngine;
using MHomiLibrary;

public class SoundOffBtn : MonoBehaviour {
    public GameObject SoundOnBtnGams;
    public PlayBtn PlayBtnSc;
    public BoxCollider SoundOffBtnBox;

    public void SoundOff()
    {
        SoundOffBtnBox.enabled = false;
        SoundOnBtnGams.SetActive(true);
        HSingleton<MGameSoundMng>.I.Stop(true);
        HSingleton<HMng>.I.nSound_On_Off = 1;
    }
}
