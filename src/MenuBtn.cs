/*
 * Sets the time scale back to 1, shows the black menu object and hides the UI root.
 */
using UnityEngine;

public class MenuBtn : MonoBehaviour {

    public GameObject BlackMenuGams;

    public GameObject UIRootGams;

    public void MenuBtnGams()
    {
        Time.timeScale = 1;
        BlackMenuGams.SetActive(true);
        UIRootGams.SetActive(false);
    }
}
