/*
 * Third stage state. Enter instantiates the prefab under the manager's stage offset and takes its
 * controller from Stage_3Instantiate. Execute polls bNextStageAccess and requests HStage4 when it
 * is true. Exit puts the upper camera back at depth 0 and destroys the stage.
 */
using UnityEngine;

using MHomiLibrary;

public class HStage3 : HState
{
    public GameObject StagePrefabGams;
    public GameObject StageGams;
    public GameObject Stage_3Gams;
    public GameObject CameraChangeGams;
    public CameraChange CameraChangeSc;

    public Stage_3_HeroControl Stage_3Sc;

    public override void Enter(params object[] oParams)
    {
        StageGams = Instantiate(StagePrefabGams, HSingletonScene<HStageMng>.I.StageOffSetGams) as GameObject;
        // The clone's local scale is set to one after parenting.
        StageGams.transform.localScale = new Vector3(1, 1, 1);
        Stage_3Gams = StageGams;
        Stage_3Sc = Stage_3Gams.transform.GetComponent<Stage_3Instantiate>().Stage_3Sc;

    }

    public override void Execute()
    {
        if (Stage_3Sc.bNextStageAccess)
        {
            HSingletonScene<HStageMng>.I.ChangeScene("HStage4");
        }
    }

    public override void Exit()
    {
        // Sets the upper camera back to depth 0, undoing a CameraChange switch made during this
        // stage.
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
