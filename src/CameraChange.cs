/*
 * Spends one point from the stage manager to raise the upper camera to depth 2 while bUpCameraDie
 * is false. It also moves the switch button aside and sets bUpCameraMng on HGameMng.
 */
using UnityEngine;
using MHomiLibrary;

public class CameraChange : MonoBehaviour
{
    public GameObject ChangeCameraBtn;

    public bool bUpCameraDie = false;

    public Camera UpCamaeraCam;

    public BoxCollider ChangeCameraBtnCol;

    public UISprite ChangeCameraBtnSprit;

    public void CameraChangeBtn()
    {
        if (!bUpCameraDie && HSingletonScene<HStageMng>.I.nPoint != 0)
        {
            UpCamaeraCam.depth = 2;
            ChangeCameraBtn.transform.localPosition = new Vector3(500, 0, 0);
            HSingleton<HGameMng>.I.bUpCameraMng = true;
            HSingletonScene<HStageMng>.I.nPoint--;
        }

        // This check runs even after a spend, so the tap that uses the last point also dims the
        // button to half alpha.
        if (HSingletonScene<HStageMng>.I.nPoint == 0)
        {
            ChangeCameraBtnSprit.alpha = 0.5f;
        }
    }
}
