using UnityEngine;

/// <summary>
/// Exposes the stage 3 hero control so HStage3 can poll bNextStageAccess.
/// </summary>
public class Stage_3Instantiate : MonoBehaviour
{
    public Stage_3_HeroControl Stage_3Sc;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
