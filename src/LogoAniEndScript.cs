/*
 * Plays the logo animation and loads scene index 1 once it stops.
 */
using UnityEngine;

public class LogoAniEndScript : MonoBehaviour
{
	public Animation LogoAni;

	void Start()
	{

		LogoAni.Play();
	}

	void Update()
	{
		if( LogoAni.isPlaying == false )
		{
			Application.LoadLevel( 1 );
        }
	}
}
