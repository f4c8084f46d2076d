/*
 * Activates the assigned end object when the skip button is pressed.
 */
using UnityEngine;

//! 프롤로그 씬 스킵
public class Skip : MonoBehaviour
{
    public GameObject EndGams;

	public void SkipBtn()
	{
        EndGams.SetActive( true );
	}
}
