/*
 * Seventh stage state. Enter builds the stage from its prefab under the manager's offset and keeps
 * the controller held by Stage_7Instantiate. Execute moves on to HStage8 once bNextStageAccess is
 * set. Exit resets the upper camera's depth and destroys the stage object.
 */
using UnityEngine;

using MHomiLibrary;

public class HStage7 : HState
{
    public GameObject StagePrefabGams;
    public GameObject StageGams;
    public GameObject Stage_7Gams;
    public GameObject CameraChangeGams;
    public CameraChange CameraChangeSc;

    public Stage_7_HeroControl Stage_7Sc;

    public override void Enter(params object[] oParams)
    {

        StageGams = Instantiate(StagePrefabGams, HSingletonScene<HStageMng>.I.StageOffSetGams) as GameObject;
        // Unit scale is applied after Instantiate, which places the clone under the offset
        // transform.
        StageGams.transform.localScale = new Vector3(1, 1, 1);
        Stage_7Gams = StageGams;
        Stage_7Sc = Stage_7Gams.transform.GetComponent<Stage_7Instantiate>().Stage_7Sc;

    }

    public override void Execute()
    {
        if (Stage_7Sc.bNextStageAccess)
        {
            HSingletonScene<HStageMng>.I.ChangeScene("HStage8");
        }
    }

    public override void Exit()
    {
        // Lowers the upper camera so HStage8 begins with the default view.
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
