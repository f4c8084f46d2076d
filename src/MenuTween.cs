using UnityEngine;

public class MenuTween : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Loads the scene by name, so the name must be in the build settings.
	/// </summary>
	public void Menu () {
		Application.LoadLevel ("2_Menuscene");
	}
}
