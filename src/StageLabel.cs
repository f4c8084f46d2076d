using UnityEngine;

using MHomiLibrary;

/// <summary>
/// Shows the rotation count every frame.
/// </summary>
public class StageLabel : MonoBehaviour
{
    public UILabel GameRotateLabel;

    // Use this for initialization
    void Start ()
    {
    }
	
	// Update is called once per frame
	void Update ()
    {
        GameRotateLabel.text = HSingletonScene<HStageMng>.I.nRotate.ToString();
    }
}
