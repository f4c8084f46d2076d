/*
 * Turns a mouse or touch drag into one of four turn directions, but only while
 * HeroDownSc.bRotPointAccess is true. A press records the start point, and while the button is
 * held the offset from start to current position is compared against moveOffset. The first
 * direction past its threshold sets its Die and Overlap flags, adds one to the rotation count and
 * ends the drag. The arrow button components read and write these same Overlap fields, so drags
 * and buttons share one latch set.
 */
using UnityEngine;
using MHomiLibrary;

public class HeroControl : MonoBehaviour {

    public HeroDown HeroDownSc;

    Vector3 firstTouch = Vector3.zero;
    Vector3 moveTouch = Vector3.zero;
	public float moveOffset;
    bool touchSlideEvent = false;

    public bool bLeftBtnOverlap = false;
    public bool bLeftDie = false;

    public bool bRightBtnOverlap = false;
    public bool bRightDie = false;

    public bool bUpBtnOverlap = false;
    public bool bUpDie = false;

    public bool bDownBtnOverlap = false;
    public bool bDownDie = false;

    // Use this for initialization
    void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
        if (HeroDownSc.bRotPointAccess)
        {
            if (Input.GetMouseButtonDown(0))
            {
                firstTouch = Input.mousePosition;
                // Arms the gesture. Only an armed drag can produce a turn.
                touchSlideEvent = true;
            }

            if (Input.GetMouseButton(0) && touchSlideEvent)
            {
                moveTouch = Input.mousePosition;

                // This is start minus current, so a drag to the left gives a positive x. For
                // example, starting at x 300 and moving to x 200 with moveOffset 50 gives Touch.x
                // 100, which passes the first test and picks left.
                Vector3 Touch = (firstTouch - moveTouch);

                // Horizontal tests come first, so a diagonal drag past the threshold on both axes
                // counts as left or right.
                if (Touch.x > moveOffset)
                {
                    // The other three latches are checked, not this direction's own one. When the
                    // turn is blocked, touchSlideEvent stays true and the same drag is tested
                    // again each frame while it is held.
                    if (!bRightBtnOverlap 
                        && !bDownBtnOverlap 
                        && !bUpBtnOverlap)
                    {
                        // Disarming here makes one drag yield at most one turn.
                        touchSlideEvent = false;
                        bLeftDie = true;
                        bLeftBtnOverlap = true;

                        if (HeroDownSc.bRotPointAccess)
                        {
                            HSingletonScene<HStageMng>.I.nRotate += 1;
                        }
                    }                    
                }
                else if (Touch.x < -moveOffset)
                {
                    if (!bLeftBtnOverlap 
                        && !bDownBtnOverlap 
                        && !bUpBtnOverlap)
                    {
                        touchSlideEvent = false;
                        bRightDie = true;
                        bRightBtnOverlap = true;

                        if (HeroDownSc.bRotPointAccess)
                        {
                            HSingletonScene<HStageMng>.I.nRotate += 1;
                        }
                    }                    
                }
                else if (Touch.y > moveOffset)
                {
                    // Mouse y grows upward, so a downward drag gives a positive y and picks down.
                    if (!bLeftBtnOverlap 
                        && !bRightBtnOverlap 
                        && !bUpBtnOverlap)
                    {
                        touchSlideEvent = false;
                        bDownDie = true;
                        bDownBtnOverlap = true;

                        if (HeroDownSc.bRotPointAccess)
                        {
                            HSingletonScene<HStageMng>.I.nRotate += 1;
                        }
                    }                    
                }
                else if (Touch.y < -moveOffset)
                {
                    if (!bLeftBtnOverlap 
                        && !bDownBtnOverlap 
                        && !bRightBtnOverlap)
                    {
                        touchSlideEvent = false;
                        bUpDie = true;
                        bUpBtnOverlap = true;

                        if (HeroDownSc.bRotPointAccess)
                        {
                            HSingletonScene<HStageMng>.I.nRotate += 1;
                        }
                    }                    
                }
            }

            // Releasing clears the start point and disarms any drag that never passed the
            // threshold.
            if (Input.GetMouseButtonUp(0))
            {
                firstTouch = Vector3.zero;
                moveTouch = Vector3.zero;
                touchSlideEvent = false;
            }
        }
	}
}
