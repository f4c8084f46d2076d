using UnityEngine;
using MHomiLibrary;

/// <summary>
/// Shows the total score, points plus rotations, refreshed every frame.
/// </summary>
public class FinalScore : MonoBehaviour
{
    public UILabel FinalScoreLabel;
    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        FinalScoreLabel.text = (HSingletonScene<HStageMng>.I.nPoint + HSingletonScene<HStageMng>.I.nRotate).ToString();
	}
}
