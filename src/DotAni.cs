/*
 * Picks one of three menu dot animations at random and keeps playing it until Change clears the
 * flag, and mirrors the shared sound setting onto a button's visibility.
 */
using UnityEngine;

using MHomiLibrary;

public class DotAni : MonoBehaviour
{
	public GameObject SoundOnBtnGams;

	public Animation MenuSceneDotAni;

	public bool bNumChangeAccess;

	public int nAniRand;

	void Start()
	{
	}

	void Update()
	{
        if( bNumChangeAccess == false )
        {
            // Integer Range excludes its upper bound, so this gives 0, 1 or 2, one per clip below.
            nAniRand = UnityEngine.Random.Range( 0 , 3 );
            bNumChangeAccess = true;
        }

        if( bNumChangeAccess == true )
        {
            if( nAniRand == 0 )
            {
                MenuSceneDotAni.Play( "MenuSceneDotAni" );
            }
            if( nAniRand == 1 )
            {
                MenuSceneDotAni.Play( "MenuSceneDotAni_2" );
            }
            if( nAniRand == 2 )
            {
                MenuSceneDotAni.Play( "MenuSceneDotAni_3" );
            }
        }

		// Only 0 and 1 change the button; any other value leaves it as it was.
		if( HSingleton<HMng>.I.nSound_On_Off == 0 )
		{
            SoundOnBtnGams.SetActive( false );
		}
		if ( HSingleton<HMng>.I.nSound_On_Off == 1 )
		{
            SoundOnBtnGams.SetActive( true );
		}
	}

	public void Change()
	{
		bNumChangeAccess = false;
	}
}
