using UnityEngine;

using MHomiLibrary;

/// <summary>
/// Shows the current points every frame.
/// </summary>
public class PointLabel : MonoBehaviour {

    public UILabel GamePointLabel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        GamePointLabel.text = HSingletonScene<HStageMng>.I.nPoint.ToString();
	}
}
