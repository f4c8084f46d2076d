/*
 * On click, loads the scene at build index 3 through Application.LoadLevel.
 */
using UnityEngine;
using MHomiLibrary;

public class HResultSceneBtn : MonoBehaviour
{
    public void OnClick()
    {
        Application.LoadLevel(3);
    }
}
