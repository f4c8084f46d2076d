/*
 * Last stage state. Enter instantiates the stage under HStageMng's offset and reads the controller
 * from Stage_8Instantiate. Execute switches to the ResultScene state instead of another stage once
 * bNextStageAccess is set. Exit resets the upper camera and destroys the stage.
 */
using UnityEngine;

using MHomiLibrary;

public class HStage8 : HState
{
    public GameObject StagePrefabGams;
    public GameObject StageGams;
    public GameObject Stage_8Gams;
    public GameObject CameraChangeGams;
    public CameraChange CameraChangeSc;

    public GameObject ResultScene;

    public Stage_8_HeroControl Stage_8Sc;

    public override void Enter(params object[] oParams)
    {
        StageGams = Instantiate(StagePrefabGams, HSingletonScene<HStageMng>.I.StageOffSetGams) as GameObject;
        StageGams.transform.localScale = new Vector3(1, 1, 1);
        Stage_8Gams = StageGams;
        Stage_8Sc = Stage_8Gams.transform.GetComponent<Stage_8Instantiate>().Stage_8Sc;

    }

    public override void Execute()
    {

        // Polled every Execute. The manager is asked to change state from the first tick on which
        // the flag is seen true.
        if (Stage_8Sc.bNextStageAccess)
        {
            HSingletonScene<HStageMng>.I.ChangeScene("ResultScene");       
        }
    }

    public override void Exit()
    {
        // The camera is lowered here too, so the result screen is not left on the upper view.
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
