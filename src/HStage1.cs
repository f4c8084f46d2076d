/*
 * First stage state for HStageMng. Enter instantiates the stage prefab under the manager's stage
 * offset and reads the hero controller from Stage_1Instantiate. Execute polls that controller and
 * switches to HStage2 once bNextStageAccess is set. Exit restores the camera and destroys the
 * instance.
 */
using UnityEngine;

using MHomiLibrary;

public class HStage1 : HState
{
    public GameObject StagePrefabGams;
    public GameObject StageGams;
    public GameObject Stage_1Gams;
    public GameObject CameraChangeGams;
    public CameraChange CameraChangeSc;

    public Stage_1_HeroControl Stage_1Sc;    

    public override void Enter(params object[] oParams)
    {

        StageGams = Instantiate(StagePrefabGams, HSingletonScene<HStageMng>.I.StageOffSetGams)as GameObject;
        // Forces unit local scale after the prefab is parented under the offset transform.
        StageGams.transform.localScale = new Vector3(1, 1, 1);
        Stage_1Gams = StageGams;
        Stage_1Sc = Stage_1Gams.transform.GetComponent<Stage_1Instantiate>().Stage_1Sc;

    }

    public override void Execute()
    {
        if (Stage_1Sc.bNextStageAccess)
        {
            HSingletonScene<HStageMng>.I.ChangeScene("HStage2");
        }        
    }

    public override void Exit()
    {
        // Undoes the depth of 2 that CameraChange may have set, so the next stage starts with the
        // upper camera lowered.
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
