using UnityEngine;

/// <summary>
/// Exposes the stage 7 hero control so HStage7 can poll bNextStageAccess.
/// </summary>
public class Stage_7Instantiate : MonoBehaviour
{
    public Stage_7_HeroControl Stage_7Sc;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
