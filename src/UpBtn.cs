using UnityEngine;
using MHomiLibrary;

/// <summary>
/// On-screen up arrow; it is accepted only when no arrow latch is set.
/// </summary>
public class UpBtn : MonoBehaviour
{
    public LeftBtn LeftBtnSc;
    public RightBtn RightBtnSc;
    public DownBtn DownBtnSc;

    public bool bUpDie;
    public bool bUpBtnOverlap;

    public void SUpBtn()
    {
        // This latch and the other three must all be clear before a press counts as a rotation.
        if (!bUpBtnOverlap 
            && !RightBtnSc.bRightBtnOverlap 
            && !LeftBtnSc.bLeftBtnOverlap 
            && !DownBtnSc.bDownBtnOverlap)
        {
            bUpDie = true;
            bUpBtnOverlap = true;
            HSingletonScene<HStageMng>.I.nRotate++;
        }
    }
}
