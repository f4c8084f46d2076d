/*
 * On Start, plays Positive Force only when nSound_On_Off is 0, the value SoundOnBtn stores.
 */
using UnityEngine;
using MHomiLibrary;

public class SoundStart : MonoBehaviour {
	
	void Start () 
    {

        if (HSingleton<HMng>.I.nSound_On_Off == 0)
        {
            HSingleton<MGameSoundMng>.I.Play("Positive Force", true, true);
        }
	}
	
	void Update () {
	
	}
}
