using UnityEngine;
using MHomiLibrary;

/// <summary>
/// On-screen down arrow; it counts one rotation only while no direction is latched.
/// </summary>
public class DownBtn : MonoBehaviour
{
    public UpBtn UpBtnSc;
    public RightBtn RightBtnSc;
    public LeftBtn LeftBtnSc;
    public HeroControl HeroControlSc;

    public bool bDownDie { get { return HeroControlSc.bDownDie; } set { HeroControlSc.bDownDie = value; } }

    public bool bDownBtnOverlap { get { return HeroControlSc.bDownBtnOverlap; } set { HeroControlSc.bDownBtnOverlap = value; } }

    public void SDownBtn()
    {
        // All four latches must be clear, so a second press of any arrow is ignored until
        // the hero's turn ends and clears them.
        if (!UpBtnSc.bUpBtnOverlap && !RightBtnSc.bRightBtnOverlap && !
            LeftBtnSc.bLeftBtnOverlap && !bDownBtnOverlap)
        {
            bDownDie = true;
            bDownBtnOverlap = true;
            // Each accepted press adds exactly one rotation to the stage score.
            HSingletonScene<HStageMng>.I.nRotate++;
        }
        
    }
}
