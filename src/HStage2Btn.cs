/*
 * On click, asks the stage manager to switch to the HStage2 state.
 */
using UnityEngine;
using MHomiLibrary;

public class HStage2Btn : MonoBehaviour
{
    public void OnClick()
    {
        HSingletonScene<HStageMng>.I.ChangeScene("HStage2");
    }
}
