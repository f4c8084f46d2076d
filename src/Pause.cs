/*
 * Freezes the game by setting the time scale to 0. It swaps the pause control for the resume
 * control, hides the buttons and stages, moves the menu button into view and moves the camera
 * switch off screen. Resume and Count undo these changes.
 */
using UnityEngine;

public class Pause : MonoBehaviour
{

    public GameObject BtnGams;
    public GameObject PauseGams;
    public GameObject ResumeGams;
    public GameObject StagesGams;
    public GameObject MenuBtnGams;
    public GameObject CameraChangeGams;

    public GameObject[] GameAni;

    public void PasueBtn()
    {        
        Time.timeScale = 0;
        BtnGams.SetActive(false);
        PauseGams.SetActive(false);
        ResumeGams.SetActive(true);
        StagesGams.SetActive(false);
        MenuBtnGams.transform.localPosition = new Vector3(-245, -400, 0);
        CameraChangeGams.transform.localPosition = new Vector3(1000, 0, 0);
    }
}
