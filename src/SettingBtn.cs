/*
 * Shows the popup by moving it to x 0, undone by PopUpClose.
 */
using UnityEngine;

//! 팝업창 켜기
public class SettingBtn : MonoBehaviour
{
	public Transform PopUpTr;

	public void Setting()
    {
        PopUpTr.localPosition = new Vector3( 0, -200, 0 );
    }
}
