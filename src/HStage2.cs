/*
 * Second stage state. Enter spawns the stage prefab under HStageMng's offset and reads its hero
 * controller through Stage_2Instantiate. Execute moves to HStage3 once that controller sets
 * bNextStageAccess. Exit lowers the upper camera and destroys the spawned stage.
 */
using UnityEngine;

using MHomiLibrary;

public class HStage2 : HState
{
    public GameObject StagePrefabGams;
    public GameObject StageGams;
    public GameObject Stage_2Gams;
    public GameObject CameraChangeGams;
    public CameraChange CameraChangeSc;

    public Stage_2_HeroControl Stage_2Sc;

    public override void Enter(params object[] oParams)
    {
        StageGams = Instantiate(StagePrefabGams, HSingletonScene<HStageMng>.I.StageOffSetGams) as GameObject;
        StageGams.transform.localScale = new Vector3(1, 1, 1);
        Stage_2Gams = StageGams;
        // Execute reads this reference every tick, so the prefab must carry Stage_2Instantiate
        // with Stage_2Sc assigned.
        Stage_2Sc = Stage_2Gams.transform.GetComponent<Stage_2Instantiate>().Stage_2Sc;

    }

    public override void Execute()
    {
        if (Stage_2Sc.bNextStageAccess)
        {
            HSingletonScene<HStageMng>.I.ChangeScene("HStage3");
        }
    }

    public override void Exit()
    {
        // The camera is reset before the stage object is destroyed, so a depth of 2 does not carry
        // into HStage3.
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
