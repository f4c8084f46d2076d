/*
 * Steps a countdown sprite through 3, 2, 1 and Go, with each step setting the sprite name and a
 * horizontal stretch. Fifth then resets the sprite so the countdown can be reused. The bResume
 * flag on Resume decides how the countdown ends: it either just hides itself, or it also unpauses
 * the game by restoring the pause control and the stages and setting the time scale back to 1.
 */
using UnityEngine;

public class Count : MonoBehaviour
{
    public GameObject PauseGams;
    public GameObject StagesGams;
    public GameObject CountGams;
    public GameObject CameraChangeBtn;

    public GameObject[] GameAni;

    public Resume ResumeBtnSc;
    
    public UISprite CountSprite;

    public TweenAlpha Tween_1;
    public TweenAlpha Tween_2;
    public TweenAlpha Tween_3;
    public TweenAlpha Tween_4;
    public TweenAlpha Tween_5;

    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {

	}

    public void First()
    {
        CountGams.transform.localScale = new Vector3(1f, 1f, 1);
        CountSprite.spriteName = "3";
    }
    public void Second()
    {
        CountGams.transform.localScale = new Vector3(1f, 1f, 1);
        CountSprite.spriteName = "2";
    }
    public void Third()
    {
        // The 1 sprite is squeezed to half width here, and Go below is stretched to double width.
        CountGams.transform.localScale = new Vector3(0.5f, 1f, 1);
        CountSprite.spriteName = "1";
    }
    public void Fouth()
    {
        CountGams.transform.localScale = new Vector3(2f, 1f, 1);
        CountSprite.spriteName = "Go";
    }
    /// <summary>
    /// Exactly one branch runs, because the first leaves bResume unchanged. Both branches restart
    /// four of the five tweens from their start, and both leave the sprite on 3 at unit scale for
    /// the next countdown.
    /// </summary>
    public void Fifth()
    {

        if (!ResumeBtnSc.bResume)
        {
            Tween_1.ResetToBeginning();
            Tween_1.enabled = true;

            Tween_2.ResetToBeginning();
            Tween_2.enabled = true;

            Tween_3.ResetToBeginning();
            Tween_3.enabled = true;

            Tween_4.ResetToBeginning();
            Tween_4.enabled = true;

            CountGams.transform.localScale = new Vector3(0, 0, 0);
            CountSprite.spriteName = "3";
            CountGams.transform.localScale = new Vector3(1f, 1f, 1);
            CountGams.SetActive(false);
        }

        if (ResumeBtnSc.bResume)
        {
            Tween_1.ResetToBeginning();
            Tween_1.enabled = true;

            Tween_2.ResetToBeginning();
            Tween_2.enabled = true;

            Tween_3.ResetToBeginning();
            Tween_3.enabled = true;

            Tween_4.ResetToBeginning();
            Tween_4.enabled = true;

            CountGams.transform.localScale = new Vector3(0, 0, 0);
            CountSprite.spriteName = "3";
            CountGams.transform.localScale = new Vector3(1f, 1f, 1);
            // This is cleared so a later countdown that Resume did not start takes the first
            // branch.
            ResumeBtnSc.bResume = false;
            PauseGams.SetActive(true);
            CountGams.SetActive(false);
            StagesGams.SetActive(true);
            // Undoes the zero time scale that Pause set.
            Time.timeScale = 1;
        }
    }
}
