/*
 * Fifth stage state. Enter places a new copy of the stage prefab under the manager's offset and
 * keeps the controller that Stage_5Instantiate exposes. Execute hands off to HStage6 once
 * bNextStageAccess turns true. Exit restores the upper camera's depth and destroys the copy.
 */
using UnityEngine;

using MHomiLibrary;

public class HStage5 : HState
{
    public GameObject StagePrefabGams;
    public GameObject StageGams;
    public GameObject Stage_5Gams;
    public GameObject CameraChangeGams;
    public CameraChange CameraChangeSc;

    public Stage_5_HeroControl Stage_5Sc;

    public override void Enter(params object[] oParams)
    {

        // The clone is parented directly to StageOffSetGams, so it follows that transform.
        StageGams = Instantiate(StagePrefabGams, HSingletonScene<HStageMng>.I.StageOffSetGams) as GameObject;
        StageGams.transform.localScale = new Vector3(1, 1, 1);
        Stage_5Gams = StageGams;
        Stage_5Sc = Stage_5Gams.transform.GetComponent<Stage_5Instantiate>().Stage_5Sc;

    }

    public override void Execute()
    {
        if (Stage_5Sc.bNextStageAccess)
        {
            HSingletonScene<HStageMng>.I.ChangeScene("HStage6");
        }
    }

    public override void Exit()
    {
        // Resets the upper camera that CameraChange raised to depth 2.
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
