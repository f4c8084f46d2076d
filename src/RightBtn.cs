/*
 * Button handler for a right turn, sharing the Die and Overlap fields on HeroControl. The press is
 * accepted only if none of the four direction latches is set. It then latches right, sets right's
 * Die flag and adds one rotation.
 */
using UnityEngine;
using MHomiLibrary;

public class RightBtn : MonoBehaviour
{
    public UpBtn UpBtnSc;
    public LeftBtn LeftBtnSc;
    public DownBtn DownBtnSc;
    public HeroControl HeroControlSc;

    public bool bRightDie { get { return HeroControlSc.bRightDie; } set { HeroControlSc.bRightDie = value; } }

    public bool bRightBtnOverlap { get { return HeroControlSc.bRightBtnOverlap; } set { HeroControlSc.bRightBtnOverlap = value; } }

    public void SRightBtn()
    {
        // This latch stays set until other code clears it on HeroControl, so any further drag or
        // press is refused until then.
        if (!UpBtnSc.bUpBtnOverlap && !bRightBtnOverlap && !LeftBtnSc.bLeftBtnOverlap && !DownBtnSc.bDownBtnOverlap)
        {
            bRightDie = true;
            bRightBtnOverlap = true;
            HSingletonScene<HStageMng>.I.nRotate++;
        }        
    }
}
