/*
 * Button handler for a left turn. Its Die and Overlap properties read and write the matching
 * fields on HeroControl. A press counts only when no direction latch is set, whether by a drag or
 * by any button. It then sets both left flags and adds one to the rotation count.
 */
using UnityEngine;
using MHomiLibrary;

public class LeftBtn : MonoBehaviour
{
    public UpBtn UpBtnSc;
    public RightBtn RightBtnSc;
    public DownBtn DownBtnSc;
    public HeroControl HeroControlSc;

    public bool bLeftDie { get { return HeroControlSc.bLeftDie; } set { HeroControlSc.bLeftDie = value; } }

    public bool bLeftBtnOverlap { get { return HeroControlSc.bLeftBtnOverlap; } set { HeroControlSc.bLeftBtnOverlap = value; } }

    public void SLeftBtn()
    {
        // One set latch blocks the press, including a repeat press of this button.
        if (!UpBtnSc.bUpBtnOverlap && !RightBtnSc.bRightBtnOverlap && !bLeftBtnOverlap && !DownBtnSc.bDownBtnOverlap)
        {
            bLeftDie = true;
            bLeftBtnOverlap = true;
            HSingletonScene<HStageMng>.I.nRotate++;
        }
        
    }
}
