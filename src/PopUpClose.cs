/*
 * Hides the popup by moving it to x 1000, beside SettingBtn's position.
 */
using UnityEngine;

//! 팝업창 끄기
public class PopUpClose : MonoBehaviour
{
    public Transform PopUpTr;

	public void Close()
    {
        PopUpTr.localPosition = new Vector3(1000, -200, 0);        
    }
}
