/*
 * Sixth stage state. Enter instantiates the stage under HStageMng's offset and caches its
 * controller from Stage_6Instantiate. Execute requests HStage7 when that controller reports
 * bNextStageAccess. Exit drops the upper camera to depth 0 and destroys the instantiated stage.
 */
using UnityEngine;

using MHomiLibrary;

public class HStage6 : HState
{
    public GameObject StagePrefabGams;
    public GameObject StageGams;
    public GameObject Stage_6Gams;
    public GameObject CameraChangeGams;
    public CameraChange CameraChangeSc;

    public Stage_6_HeroControl Stage_6Sc;

    public override void Enter(params object[] oParams)
    {

        StageGams = Instantiate(StagePrefabGams, HSingletonScene<HStageMng>.I.StageOffSetGams) as GameObject;
        StageGams.transform.localScale = new Vector3(1, 1, 1);
        // Stage_6Gams and StageGams end up as the same instance. Exit destroys it through
        // StageGams.
        Stage_6Gams = StageGams;
        Stage_6Sc = Stage_6Gams.transform.GetComponent<Stage_6Instantiate>().Stage_6Sc;

    }

    public override void Execute()
    {
        if (Stage_6Sc.bNextStageAccess)
        {
            HSingletonScene<HStageMng>.I.ChangeScene("HStage7");
        }
    }

    public override void Exit()
    {
        // Done on every exit, whether or not the camera was switched during the stage.
        this.CameraChange();
        Destroy(StageGams);
    }

    void CameraChange()
    {
        CameraChangeSc.UpCamaeraCam.depth = 0;
    }

    void OnDestroy()
    {

    }
}
