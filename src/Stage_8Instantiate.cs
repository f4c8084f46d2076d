using UnityEngine;

/// <summary>
/// Exposes the stage 8 hero control so HStage8 can poll bNextStageAccess.
/// </summary>
public class Stage_8Instantiate : MonoBehaviour
{
    public Stage_8_HeroControl Stage_8Sc;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
