using UnityEngine;

/// <summary>
/// Exposes the stage 4 hero control so HStage4 can poll bNextStageAccess.
/// </summary>
public class Stage_4Instantiate : MonoBehaviour
{
    public Stage_4_HeroControl Stage_4Sc;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
