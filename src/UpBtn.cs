/*
 * Button handler for an up turn. Its two properties forward to the up fields on HeroControl. A
 * press is ignored while any direction latch is set. Otherwise it latches up, sets up's Die flag
 * and adds one to the rotation count.
 */
using UnityEngine;
using MHomiLibrary;

public class UpBtn : MonoBehaviour
{
    public LeftBtn LeftBtnSc;
    public RightBtn RightBtnSc;
    public DownBtn DownBtnSc;
    public HeroControl HeroControlSc;

    public bool bUpDie { get { return HeroControlSc.bUpDie; } set { HeroControlSc.bUpDie = value; } }
    public bool bUpBtnOverlap { get { return HeroControlSc.bUpBtnOverlap; } set { HeroControlSc.bUpBtnOverlap = value; } }

    public void SUpBtn()
    {
        // Its own latch is included here, so a repeat press of this button is ignored.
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
