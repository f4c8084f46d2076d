/*
 * StartAlpha loads 3_Gamescene by name through Application.LoadLevel.
 */
using UnityEngine;

public class Start_Alpha : MonoBehaviour {
	void Start () {
	
	}
	
	void Update () {
	
	}

    public void StartAlpha()
    {
        Application.LoadLevel("3_Gamescene");
    }
}
