/*
 * Counterpart of SoundOffBtn. It re-enables the off button's collider, hides the on button, plays
 * Positive Force through the sound manager and stores 0 in nSound_On_Off.
 */
using UnityEngine;
using MHomiLibrary;

public class SoundOnBtn : MonoBehaviour {
    public GameObject SoundOnBtnGams;
    public PlayBtn PlayBtnSc;
    public BoxCollider SoundOffBtnBox;

    public void SoundOn()
    {
        SoundOffBtnBox.enabled = true;
        SoundOnBtnGams.SetActive(false);
        HSingleton<MGameSoundMng>.I.Play("Positive Force", true, true);
        HSingleton<HMng>.I.nSound_On_Off = 0;
    }
}
