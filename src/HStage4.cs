/*
 * Fourth stage state. Entering creates the stage from its prefab under HStageMng's offset and
 * caches the hero controller found on Stage_4Instantiate. Each Execute checks that controller and
 * changes to HStage5 when bNextStageAccess is set. Exit lowers the upper camera and removes the
 * stage.
 */
using UnityEngine;

using MHomiLibrary;

public class HStage4 : HState
{
    public GameObject StagePrefabGams;
    public GameObject StageGams;
    public GameObject Stage_4Gams;
    public GameObject CameraChangeGams;
    public CameraChange CameraChangeSc;

    public Stage_4_HeroControl Stage_4Sc;

    public override void Enter(params object[] oParams)
    {

        StageGams = Instantiate(StagePrefabGams, HSingletonScene<HStageMng>.I.StageOffSetGams) as GameObject;
        StageGams.transform.localScale = new Vector3(1, 1, 1);
        Stage_4Gams = StageGams;
        // A missing Stage_4Instantiate component on the prefab would make this line throw before
        // Execute ever runs.
        Stage_4Sc = Stage_4Gams.transform.GetComponent<Stage_4Instantiate>().Stage_4Sc;

    }

    public override void Execute()
    {
        if (Stage_4Sc.bNextStageAccess)
        {
            HSingletonScene<HStageMng>.I.ChangeScene("HStage5");
        }
    }

    public override void Exit()
    {
        // The upper camera depth goes back to 0 before the next stage is entered.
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
