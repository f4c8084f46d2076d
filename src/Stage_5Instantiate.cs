using UnityEngine;

/// <summary>
/// Exposes the stage 5 hero control so HStage5 can poll bNextStageAccess.
/// </summary>
public class Stage_5Instantiate : MonoBehaviour
{
    public Stage_5_HeroControl Stage_5Sc;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
