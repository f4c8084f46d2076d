/*
 * Reloads 3_Gamescene and sets the time scale to 1, which a pause left at 0.
 */
using UnityEngine;

public class Retry : MonoBehaviour {


    public void RetryBtn()
    {
        Application.LoadLevel("3_Gamescene");
        Time.timeScale = 1;
    }
	
}
