using UnityEngine;

/// <summary>
/// Exposes the stage 2 hero control so HStage2 can poll bNextStageAccess.
/// </summary>
public class Stage_2Instantiate : MonoBehaviour
{
    public Stage_2_HeroControl Stage_2Sc;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
