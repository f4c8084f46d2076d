/*
 * Plays the tap sound, then loads the scene at build index 1.
 */
using UnityEngine;
using MHomiLibrary;

//!< 타이틀씬으로 가는 버튼
public class HMenuSceneBtn : MonoBehaviour
{
    public void OnClick()
    {
        HSingleton<MGameSoundMng>.I.Play("Tap", false, false);
        Application.LoadLevel(1);
    }
}
