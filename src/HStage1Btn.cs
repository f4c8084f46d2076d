/*
 * On click, asks the stage manager to switch to the HStage1 state.
 */
using UnityEngine;
using MHomiLibrary;

public class HStage1Btn : MonoBehaviour
{
    public void OnClick()
    {
        HSingletonScene<HStageMng>.I.ChangeScene("HStage1");
    }
}
