/*
 * Starts the resume countdown: it shows Count, hides the resume control and moves the menu button
 * off screen. It also sets bResume so that Count's last step unpauses the game.
 */
using UnityEngine;

public class Resume : MonoBehaviour {

    public GameObject CountGams;
    public GameObject ResumeGams;
    public GameObject MenuBtnGams;

    public bool bResume;

    public void ResumeBtn()
    {
        CountGams.SetActive(true);
        ResumeGams.SetActive(false);
        MenuBtnGams.transform.localPosition = new Vector3(-1000, -500, 0);
        bResume = true;
    }
}
