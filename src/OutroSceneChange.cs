/*
 * Outro shows the black outro object and hides the UI root.
 */
using UnityEngine;

public class OutroSceneChange : MonoBehaviour {

    public GameObject OutroBlackSceneGams;

    public GameObject UIRootGams;

	
	public void Outro ()
    {
        OutroBlackSceneGams.SetActive(true);
        UIRootGams.SetActive(false);
	}
}
