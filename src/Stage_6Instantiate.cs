using UnityEngine;

/// <summary>
/// Exposes the stage 6 hero control so HStage6 can poll bNextStageAccess.
/// </summary>
public class Stage_6Instantiate : MonoBehaviour
{
    public Stage_6_HeroControl Stage_6Sc;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
