using UnityEngine;

/// <summary>
/// Exposes the stage 1 hero control so HStage1 can poll bNextStageAccess.
/// </summary>
public class Stage_1Instantiate : MonoBehaviour
{
    public Stage_1_HeroControl Stage_1Sc;

	// Use this for initialization
    void Start()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}
