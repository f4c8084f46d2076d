/*
 * On click, asks the stage manager to switch to the HStage3 state.
 */
using UnityEngine;
using MHomiLibrary;

public class HStage3Btn : MonoBehaviour
{
    public void OnClick()
    {
        HSingletonScene<HStageMng>.I.ChangeScene("HStage3");
    }
}
