/*
 * Final state reached from HStage8. Enter moves the result panel to the local origin and hides the
 * game buttons, stage, points and pause objects. Execute and Exit do nothing, so the panel stays
 * up.
 */
using UnityEngine;

using MHomiLibrary;

public class ResultScene : HState
{
    public GameObject ResultSceneGams;
    
    public GameObject GameBtnGams;
    public GameObject StageGams;
    public GameObject PointGams;
    public GameObject PauseGams;

    public override void Enter(params object[] oParams)
    {
        ResultSceneGams.transform.localPosition = new Vector3(0f, 0f, 0f);
        GameBtnGams.SetActive(false);
        StageGams.SetActive(false);
        PointGams.SetActive(false);
        PauseGams.SetActive(false);
    }

    public override void Execute()
    {

    }

    public override void Exit()
    {

    }

    void OnDestroy()
    {

    }
}
